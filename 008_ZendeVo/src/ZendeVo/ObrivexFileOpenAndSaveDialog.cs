/*
 * Shows Microsoft.Win32 open and save dialogs and moves an object between the chosen file and
 * memory with XmlSerializer. OpenFile uses the runtime type of the object passed by reference to
 * choose the serializer, then replaces that object with the deserialized instance. SaveDocument
 * serializes the object to the path the user picks. Both methods log errors and swallow them.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace ZendeVo
{
    public class ObrivexFileOpenAndSaveDialog
    {
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="defaultExt"></param>
        /// <param name="filter"></param>
        /// <param name="obrivexZhiBiaoMoXing"></param>
        /// <returns></returns>
        public static string OpenFile(string defaultExt, string filter, ref object obrivexZhiBiaoMoXing, string path)
        {
            // Returns the chosen path after a successful load, and "" when the dialog is cancelled
            // or any step throws; in those cases obrivexZhiBiaoMoXing keeps its previous value.
            try
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.FileName = "";
                dlg.DefaultExt = defaultExt;
                dlg.Filter = filter;
                dlg.InitialDirectory = path;

                // ShowDialog returns false or null on cancel; only true continues.
                bool? result = dlg.ShowDialog();
                if (result == true)
                {
                    using (FileStream stream = File.OpenRead(dlg.FileName))
                    {
                        // The incoming object must be non-null, because its GetType() picks the
                        // target type; a placeholder instance of the model type selects it. A null
                        // argument throws, is logged, and the method returns "".
                        obrivexZhiBiaoMoXing = new XmlSerializer(obrivexZhiBiaoMoXing.GetType()).Deserialize(stream);
                    }
                    return dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                ObrivexLogAOP.WriteLog.WriteLog(ex.ToString());
            }
            return "";
        }
        public static void SaveDocument(string defaultExt, string filter, object obrivexZhiBiaoMoXing, string path)
        {
            try
            {
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.FileName = "";                //Filename of the resulting XML* file
                dlg.DefaultExt = defaultExt;      // Default file extension
                dlg.Filter = filter;              // Filter files by extension
                dlg.InitialDirectory = path;      // Default Directory

                bool? result = dlg.ShowDialog();

                if (result == true)
                {
                    // The model is serialized in memory first, so a serialization error leaves
                    // any existing file untouched.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        new XmlSerializer(obrivexZhiBiaoMoXing.GetType()).Serialize(stream, obrivexZhiBiaoMoXing);
                        // WriteAllBytes creates the file or replaces its whole content.
                        File.WriteAllBytes(dlg.FileName, stream.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                // A null object or a type that XmlSerializer rejects ends up here, and the caller
                // gets no sign of failure.
                ObrivexLogAOP.WriteLog.WriteLog(ex.ToString());
            }
        }
    }
}
