/*
 * Builds and strips a scheme prefix on server addresses, using the scheme strings held on
 * JqbUdpSend. AddressGet and IpGetReplaceTcp both use addressSchemataU, so applying one after the
 * other returns the input, and the two list methods apply them to each element in order.
 */
using System;
using System.Collections.Generic;

namespace LordaZa
{
    public class AddressHelp
    {
        public static string AddressGet(string ip)
        {
            return string.Format(@"{0}://{1}", JqbUdpSend.addressSchemataU,ip);
        }
        public static string IpGetReplaceTcp(string address)
        {
            // Replace removes every occurrence of the prefix, not only a leading one, and returns
            // the input unchanged when the prefix is absent.
            return address.Replace(string.Format(@"{0}://", JqbUdpSend.addressSchemataU), "");
        }
        public static string IpGetReplaceUdp(string address)
        {
            return address.Replace(string.Format(@"{0}://", JqbUdpSend.addressSchemataT), "");
        }
        public static string IpReplaceDuanKou(string ip)
        {
            string[] ipArray = ip.Split(new char[] { ':' });
            if (ipArray.Length > 0)
            {
                return ipArray[0];
            }
            return "";
        }

        public static List<string> IpListGet(List<string> addressList)
        {
            List<string> ipList = new List<string>();
            foreach (string address in addressList)
            {
                ipList.Add(IpGetReplaceTcp(address));
            }
            return ipList;
        }
        public static List<string> AddressListGet(List<string> ipList)
        {
            List<string> addressList = new List<string>();
            foreach (string ip in ipList)
            {
                addressList.Add(AddressGet(ip));
            }
            return addressList;
        }
    }
}
