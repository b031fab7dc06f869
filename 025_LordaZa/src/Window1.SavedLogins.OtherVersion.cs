/*
 * Saves and restores login details and a few window settings by serializing holder objects to
 * files under jqbAppStartPath. Secret fields are encrypted before writing and decrypted after
 * reading. Save methods copy the current state into fresh holder objects, pass each secret through
 * NetworkProxy.EncryptSecretParaForShiShiFromEx with the key file named by PrimaryCommandName, and
 * serialize the copy. Load methods deserialize, then run secrets through
 * NetworkProxy.EncryptSecretParaForShiShiClassEcjF with a key file and a second argument. The two
 * numbered slots read and write shared window fields (companyInfoForDataN, jqbUserNameForCtpDataN
 * and the save flags), so a load changes what the next save writes. Every method logs exceptions
 * through SaveErrorLog rather than throwing.
 */
using System;
using NPH;
using System.Linq;
using System.IO;
using System.Net.Mail;
using System.Windows;
using System.Windows.Threading;
using LordaZa.Controls;
using Holders;

namespace LordaZa
{
	///<summary>
	///用户界面
	///</summary>
	public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
	{
		///<summary>
		///基于jqbCtpLinkNameAndPasswordWithSaveBoolDict序列化
		///</summary>
		public void JqbUseNameSeriForCtp(JqbCtpLinkNameAndPasswordWithSaveBoolDict obrivexCtpLinkNameAndPasswordWithSaveBoolDict, string fileName, string publickeyName)
		{
			// Nothing is written unless the key file exists. Any exception during copying,
			// encryption or serialization is logged and swallowed, so the caller cannot tell
			// whether the file was written.
			try
			{
				if (File.Exists(publickeyName))
				{
					//新建对象并复制保存状态
					JqbCtpLinkNameAndPasswordWithSaveBoolDict jqbCtpLinkNameAndPasswordWithSaveBoolDictClone = new JqbCtpLinkNameAndPasswordWithSaveBoolDict();
					// Only the clone receives encrypted values; the caller's object and its
					// entries keep their plain CompanyInfoValDica, so in-memory use after saving
					// is unaffected.
					jqbCtpLinkNameAndPasswordWithSaveBoolDictClone.UseNameSaveBool = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.UseNameSaveBool;
					jqbCtpLinkNameAndPasswordWithSaveBoolDictClone.PasswordSaveBool = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.PasswordSaveBool;
					jqbCtpLinkNameAndPasswordWithSaveBoolDictClone.CompanyInfo = obrivexCtpLinkNameAndPasswordWithSaveBoolDict.CompanyInfo;
					//循环取每一个JqbCtpLinkNameAndPassword对象(字典类型)，赋值，加密JqbCtpLinkNameAndPassword对象(字典类型)，添加到clone对象字典
					foreach (JqbCtpLinkNameAndPassword jqbCtpLinkNameAndPassword in obrivexCtpLinkNameAndPasswordWithSaveBoolDict.Dic.Values.ToList())
					{
						//复制
						JqbCtpLinkNameAndPassword jqbCtpLinkNameAndPasswordTemp = new JqbCtpLinkNameAndPassword();
						// Each copy is added to the clone under its CompanyInfoKeyDica rather than
						// under its original dictionary key; JqbUserNameDeSeriForCtp later looks
						// entries up by that same property.
						jqbCtpLinkNameAndPasswordTemp.LinkName = jqbCtpLinkNameAndPassword.LinkName;
						jqbCtpLinkNameAndPasswordTemp.CompanyInfoKeyDica = jqbCtpLinkNameAndPassword.CompanyInfoKeyDica;
						//CompanyInfoValDica加密
						string companyInfoValDicaTemp = jqbCtpLinkNameAndPassword.CompanyInfoValDica;
						string companyInfoValDicaTempTemp = "";
						// The plain value is passed through a local copy, so anything the helper
						// writes back to its first ref argument cannot replace the source entry's
						// value; the cipher text comes back in the second ref argument.
						NetworkProxy.EncryptSecretParaForShiShiFromEx(this, publickeyName, ref companyInfoValDicaTemp, ref companyInfoValDicaTempTemp);
						jqbCtpLinkNameAndPasswordTemp.CompanyInfoValDica = companyInfoValDicaTempTemp;
						//赋值
						jqbCtpLinkNameAndPasswordWithSaveBoolDictClone.Dic.Add(jqbCtpLinkNameAndPassword.CompanyInfoKeyDica, jqbCtpLinkNameAndPasswordTemp);
					}
					//序列化
					jqbCtpLinkNameAndPasswordWithSaveBoolDictClone.Serialize(fileName);
				}
				else
				{
					// A missing key file skips serialization entirely; the message is a
					// string-table prefix followed by the key path.
					CustomMessageBoxex.Show(StringTable.GetConstant(82169) + publickeyName);
				}
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(ex);
			}
		}

		///<summary>
		///基于companyInfoForData1、jqbUserNameForCtpData1、jqbUserNameSaveCorCtpSaveBool1、jqbPasswordForCtpData1、jqbPasswordForCtpSaveBool1序列化
		///</summary>
		public void JqbUseNameSeriForCtpSubData1()
		{
			// Saves slot 1. The file name built below must match the one rebuilt by
			// JqbUserNameDeSeriForCtpSubData1, which uses the same constants 82071 and 82188.
			try
			{
				//corCtpAM密码加解密密钥名称
				string publickeyName = PrimaryCommandName;
				//待序列化的文件夹名称
				string filePath = StringTable.GetConstant(82071);
				if (!Directory.Exists(filePath))
				{
					Directory.CreateDirectory(filePath);
				}
				// Path is jqbAppStartPath + constant 1684 + folder + the slot constant (82188
				// here, 82285 for slot 2), with no further separator before the slot constant.
				string fileName = string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), filePath, StringTable.GetConstant(82188));
				if (File.Exists(publickeyName))
				{
					JqbCtpDataSubNameAndPassword jqbCtpDataSubNameAndPasswordTemp = new JqbCtpDataSubNameAndPassword();
					jqbCtpDataSubNameAndPasswordTemp.CompanyInfo = companyInfoForData1;
					//保存状态
					if (jqbUserNameSaveCorCtpSaveBool1)
					{
						jqbCtpDataSubNameAndPasswordTemp.UseName = jqbUserNameForCtpData1;
					}
					else
					{
						// A user name not flagged for saving is stored empty, so reloading this
						// file sets jqbUserNameForCtpData1 to "".
						jqbCtpDataSubNameAndPasswordTemp.UseName = "";
					}
					//登录密码加密
					string passWord = "";
					// The real password is encrypted only when both flags are true. For example,
					// with the name flag true and the password flag false, an empty string is
					// encrypted instead, so PassWord is still filled from the helper's output. The
					// field itself is passed by ref, so whatever the helper writes back to its
					// first argument lands in jqbPasswordForCtpData1.
					if (jqbUserNameSaveCorCtpSaveBool1 && jqbPasswordForCtpSaveBool1)
					{
						NetworkProxy.EncryptSecretParaForShiShiFromEx(this, publickeyName, ref jqbPasswordForCtpData1, ref passWord);
					}
					else
					{
						string DataCopy = "";
						NetworkProxy.EncryptSecretParaForShiShiFromEx(this, publickeyName, ref DataCopy, ref passWord);
					}
					jqbCtpDataSubNameAndPasswordTemp.PassWord = passWord;
					// Both flags are stored exactly as set, even when the name or password was
					// blanked, so a reload restores the flags themselves.
					jqbCtpDataSubNameAndPasswordTemp.UseNameSaveBool = jqbUserNameSaveCorCtpSaveBool1;
					jqbCtpDataSubNameAndPasswordTemp.PasswordSaveBool = jqbPasswordForCtpSaveBool1;
					//序列化对象
					jqbCtpDataSubNameAndPasswordTemp.Serialize(fileName);
				}
				else
				{
					CustomMessageBoxex.Show(StringTable.GetConstant(82169) + publickeyName);
				}
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(ex);
			}
		}

		///<summary>
		///基于companyInfoForData2、jqbUserNameForCtpData2、jqbUserNameSaveCorCtpSaveBool2、jqbPasswordForCtpData2、jqbPasswordForCtpSaveBool2序列化
		///</summary>
		public void JqbUseNameSeriForCtpSubData2()
		{
			// Same steps as the slot 1 save, using the fields ending in 2 and the file-name
			// constant 82285; the matching load is JqbUserNameDeSeriForCtpSubData2.
			try
			{
				//corCtpAM密码加解密密钥名称
				string publickeyName = PrimaryCommandName;
				//待序列化的文件夹名称
				string filePath = StringTable.GetConstant(82071);
				if (!Directory.Exists(filePath))
				{
					Directory.CreateDirectory(filePath);
				}
				string fileName = string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), filePath, StringTable.GetConstant(82285));
				if (File.Exists(publickeyName))
				{
					JqbCtpDataSubNameAndPassword jqbCtpDataSubNameAndPasswordTemp = new JqbCtpDataSubNameAndPassword();
					jqbCtpDataSubNameAndPasswordTemp.CompanyInfo = companyInfoForData2;
					//保存状态
					if (jqbUserNameSaveCorCtpSaveBool2)
					{
						jqbCtpDataSubNameAndPasswordTemp.UseName = jqbUserNameForCtpData2;
					}
					else
					{
						jqbCtpDataSubNameAndPasswordTemp.UseName = "";
					}

					//登录密码加密
					string passWord = "";
					if (jqbUserNameSaveCorCtpSaveBool2 && jqbPasswordForCtpSaveBool2)
					{
						NetworkProxy.EncryptSecretParaForShiShiFromEx(this, publickeyName, ref jqbPasswordForCtpData2, ref passWord);
					}
					else
					{
						string DataCopy = "";
						NetworkProxy.EncryptSecretParaForShiShiFromEx(this, publickeyName, ref DataCopy, ref passWord);
					}
					jqbCtpDataSubNameAndPasswordTemp.PassWord = passWord;
					jqbCtpDataSubNameAndPasswordTemp.UseNameSaveBool = jqbUserNameSaveCorCtpSaveBool2;
					jqbCtpDataSubNameAndPasswordTemp.PasswordSaveBool = jqbPasswordForCtpSaveBool2;
					//序列化对象
					jqbCtpDataSubNameAndPasswordTemp.Serialize(fileName);
				}
				else
				{
					CustomMessageBoxex.Show(StringTable.GetConstant(82169) + publickeyName);
				}
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(ex);
			}
		}

		///<summary>
		///基于companyInfoForData1、jqbUserNameForCtpData1、jqbUserNameSaveCorCtpSaveBool1、jqbPasswordForCtpData1、jqbPasswordForCtpSaveBool1反序列化
		///</summary>
		private void JqbUserNameDeSeriForCtpSubData1()
		{
			// Loading uses PrimaryCommandArgsName as the key file and PrimaryCommandPath as the
			// helper's second argument, while saving uses PrimaryCommandName.
			try
			{
				//corCtpAM密码加解密密钥名称
				string publickeyName = PrimaryCommandArgsName;
				string publickeyNameTemp = PrimaryCommandPath;
				//待序列化的文件夹名称
				string filePath = StringTable.GetConstant(82071);
				if (!Directory.Exists(filePath))
				{
					Directory.CreateDirectory(filePath);
				}
				string fileNameTemp = string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), filePath, StringTable.GetConstant(82188));
				// A missing data file is silent: the slot fields keep their current values and no
				// message appears, unlike a missing key file.
				if (File.Exists(fileNameTemp))
				{
					if (File.Exists(publickeyName))
					{
						JqbCtpDataSubNameAndPassword jqbCtpDataSubNameAndPassword = new JqbCtpDataSubNameAndPassword();
						// The new instance serves only to call Deserialize, and the result
						// replaces it. A file holding another type makes the cast throw, which is
						// logged with the 82401 prefix.
						jqbCtpDataSubNameAndPassword = (JqbCtpDataSubNameAndPassword)jqbCtpDataSubNameAndPassword.Deserialize(fileNameTemp);
						companyInfoForData1 = jqbCtpDataSubNameAndPassword.CompanyInfo;
						jqbUserNameForCtpData1 = jqbCtpDataSubNameAndPassword.UseName;
						//corCtp登录密码解密
						string passWordTemp = "";
						// The helper's return value becomes the password, not the empty string
						// passed in. A file saved with the password flag off yields whatever the
						// helper returns for the encrypted empty string.
						passWordTemp = NetworkProxy.EncryptSecretParaForShiShiClassEcjF(publickeyName, publickeyNameTemp, jqbCtpDataSubNameAndPassword.PassWord, passWordTemp);
						jqbPasswordForCtpData1 = passWordTemp;
						jqbUserNameSaveCorCtpSaveBool1 = jqbCtpDataSubNameAndPassword.UseNameSaveBool;
						jqbPasswordForCtpSaveBool1 = jqbCtpDataSubNameAndPassword.PasswordSaveBool;
					}
					else
					{
						CustomMessageBoxex.Show(StringTable.GetConstant(82382) + publickeyName);
					}
				}
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(StringTable.GetConstant(82401) + ex);
			}
		}

		///<summary>
		///基于companyInfoForData2、jqbUserNameForCtpData2、jqbUserNameSaveCorCtpSaveBool2、jqbPasswordForCtpData2、jqbPasswordForCtpSaveBool2反序列化
		///</summary>
		private void JqbUserNameDeSeriForCtpSubData2()
		{
			// Mirror of the slot 1 load, filling the fields ending in 2 from the file named with
			// constant 82285.
			try
			{
				//corCtpAM密码加解密密钥名称
				string publickeyName = PrimaryCommandArgsName;
				string publickeyNameTemp = PrimaryCommandPath;
				//待序列化的文件夹名称
				string filePath = StringTable.GetConstant(82071);
				if (!Directory.Exists(filePath))
				{
					Directory.CreateDirectory(filePath);
				}
				string fileNameTemp = string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), filePath, StringTable.GetConstant(82285));
				if (File.Exists(fileNameTemp))
				{
					if (File.Exists(publickeyName))
					{
						JqbCtpDataSubNameAndPassword jqbCtpDataSubNameAndPassword = new JqbCtpDataSubNameAndPassword();
						jqbCtpDataSubNameAndPassword = (JqbCtpDataSubNameAndPassword)jqbCtpDataSubNameAndPassword.Deserialize(fileNameTemp);
						companyInfoForData2 = jqbCtpDataSubNameAndPassword.CompanyInfo;
						jqbUserNameForCtpData2 = jqbCtpDataSubNameAndPassword.UseName;
						//corCtp登录密码解密
						string passWord = "";
						passWord = NetworkProxy.EncryptSecretParaForShiShiClassEcjF(publickeyName, publickeyNameTemp, jqbCtpDataSubNameAndPassword.PassWord, passWord);
						jqbPasswordForCtpData2 = passWord;
						jqbUserNameSaveCorCtpSaveBool2 = jqbCtpDataSubNameAndPassword.UseNameSaveBool;
						jqbPasswordForCtpSaveBool2 = jqbCtpDataSubNameAndPassword.PasswordSaveBool;
					}
					else
					{
						CustomMessageBoxex.Show(StringTable.GetConstant(82382) + publickeyName);
					}
				}
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(StringTable.GetConstant(82401) + ex);
			}
		}

		///<summary>
		///基于公钥私钥反序列化程序集
		///</summary>
		public NetworkProxy JqbUserNameDeSeriForNew(NetworkProxy npTmp, string fileName, string publickeyAndPrivateName, string certPassword)
		{
			// Returns npTmp unchanged when either file is missing. If an exception occurs after
			// deserialization, the deserialized object is returned without PlainData having been
			// set.
			try
			{
				//待序列化的文件夹名称
				string filePath = StringTable.GetConstant(82071);
				// Unlike the slot paths, this one puts the separator constant 1684 between the
				// folder and fileName, so fileName is a bare name inside that folder.
				if (File.Exists(string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), filePath, StringTable.GetConstant(1684), fileName)))
				{
					if (File.Exists(publickeyAndPrivateName))
					{
						npTmp = (NetworkProxy)NativePlugin.Deserialize(string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), filePath, StringTable.GetConstant(1684), fileName));
						string encryptStr = "";
						//获取加密的传输数据
						encryptStr = npTmp.SecretData;
						string decryptStr = "";
						//传输数据解密
						decryptStr = NetworkProxy.EncryptSecretParaForShiShiClassEcjF(publickeyAndPrivateName, certPassword, encryptStr, decryptStr);
						//保存解密后的数据
						npTmp.PlainData = decryptStr;
					}
					else
					{
						CustomMessageBoxex.Show(StringTable.GetConstant(82382) + publickeyAndPrivateName);
					}
				}
				else
				{
					CustomMessageBoxex.Show(StringTable.GetConstant(82422) + fileName);
				}
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(StringTable.GetConstant(82401) + ex);
			}
			return npTmp;
		}

		///<summary>
		///从客户端的缓存文件反序列化出数据
		///</summary>
		private void JqbUserNameDeSeriForCtp(ref JqbCtpLinkNameAndPasswordWithSaveBoolDict obrivexCtpLinkNameAndPasswordWithSaveBoolDict, string fileName, string publickeyAndPrivateName, string certPassword)
		{
			// Unlike the save counterpart, fileName is checked and read as given here, not
			// combined with jqbAppStartPath.
			try
			{
				if (File.Exists(fileName))
				{
					if (File.Exists(publickeyAndPrivateName))
					{
						// The deserialized object replaces the caller's reference through the ref
						// parameter, even if decryption later fails partway through the loop.
						obrivexCtpLinkNameAndPasswordWithSaveBoolDict = (JqbCtpLinkNameAndPasswordWithSaveBoolDict)obrivexCtpLinkNameAndPasswordWithSaveBoolDict.Deserialize(fileName);
						// ToList takes a snapshot of the values before the loop. Each entry is
						// found again by CompanyInfoKeyDica, which works because
						// JqbUseNameSeriForCtp stores entries under that key; a mismatched key
						// would throw and be logged.
						foreach (JqbCtpLinkNameAndPassword jqbCtpLinkNameAndPassword in obrivexCtpLinkNameAndPasswordWithSaveBoolDict.Dic.Values.ToList())
						{
							string DataChange = jqbCtpLinkNameAndPassword.CompanyInfoValDica;
							string DataChangeTamp = "";
							DataChangeTamp = NetworkProxy.EncryptSecretParaForShiShiClassEcjF(publickeyAndPrivateName, certPassword, DataChange, DataChangeTamp);
							obrivexCtpLinkNameAndPasswordWithSaveBoolDict.Dic[jqbCtpLinkNameAndPassword.CompanyInfoKeyDica].CompanyInfoValDica = DataChangeTamp;
						}
					}
					else
					{
						CustomMessageBoxex.Show(StringTable.GetConstant(82382) + publickeyAndPrivateName);
					}
				}
				else
				{
					// Unlike the slot loads, a missing data file here shows a message with the
					// file name.
					CustomMessageBoxex.Show(StringTable.GetConstant(82422) + fileName);
				}
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(StringTable.GetConstant(82401) + ex);
			}
		}

		///<summary>
		///序列化界面颜色
		///</summary>
		private void JqbSerDockTheamColor(string color)
		{
			try
			{
				//保存到客户端安装目录下
				string fileName = string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), directoryForPeiZhiFile, StringTable.GetConstant(82437));
				color.Serialize(fileName);
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(ex);
			}
		}

		///<summary>
		///序列化下单设置
		///</summary>
		internal static void JqbSerCtpOrderSet()
		{
			try
			{
				// Static, so it works on the shared jqbCtpOrderSetClass rather than on a window
				// instance; it writes to the same settings folder as the colour, under constant
				// 81193.
				jqbCtpOrderSetClass.Serialize(string.Concat(jqbAppStartPath, StringTable.GetConstant(1684), directoryForPeiZhiFile, StringTable.GetConstant(81193)));
			}
			catch (Exception ex)
			{
				SaveErrorLog.Log(ex);
			}
		}
	}
}
