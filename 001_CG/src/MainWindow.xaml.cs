/*
 * Runs a dialog that creates a new class file from a template inside a chosen project of the
 * solution open in SharpDevelop. When Wizard_Finish runs, it reads the class name and the Tag of
 * the checked radio button from ClassSelectPage and raises FinishEvent, whose handler, added in
 * the constructor, calls BeginCreate. BeginCreate uses the Tag as the target project's name, picks
 * one of two template files by that name, substitutes tokens in its text and writes it into the
 * project folder. It then adds a Compile item to the project file, rewrites that file on disk,
 * reloads the solution and opens the new file in an editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using CG.Models;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Project;
using Microsoft.VisualBasic.FileIO;
using Xceed.Wpf.Toolkit;

namespace CG
{
	/// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow 
	{
	    /// <summary>
	    /// Signature for FinishEvent handlers: ClassName is the file name with its .cs suffix and
	    /// Type is the Tag of the checked radio button.
	    /// </summary>
	    public delegate void PageDelegate(object sender, string ClassName, string Type,RoutedEventArgs e);
	    private PageDelegate pageDelegate;
	    /// <summary>
	    /// Custom accessors keep handlers in pageDelegate so Wizard_Finish can invoke them
	    /// directly.
	    /// </summary>
	    public event PageDelegate FinishEvent
	    {
	        add { pageDelegate += value; }
            remove { pageDelegate -= value; }
	    }

        public MainWindow()
		{
			this.InitializeComponent();
		    // Field initializers have already created cs and sp, so the XAML elements named
		    // ClassSelectPage and LastPage can take them as content once InitializeComponent has
		    // built those elements.
		    ClassSelectPage.Content = cs;
		    LastPage.Content = sp;
		    // Subscribes this window's own AllRight, so finishing runs BeginCreate besides any
		    // handlers added from outside.
		    FinishEvent += this.AllRight;
        }

        #region 私有成员
        /// <summary>
        /// One page instance per window; Wizard_Finish reads the class name box and the radio
        /// buttons from cs.
        /// </summary>
        private ClassSelectPage cs = new ClassSelectPage();
        private SettingPage sp = new SettingPage();
        #endregion
         
	    //开始创建
	    public static void BeginCreate(string ClassN,string T)
	    {
	        // ClassN is a file name such as Indicator1.cs and T is both the target project's name
	        // and the template selector; these four values are filled only when a project named T
	        // is found.
	        string directory = "";
	        string projectFileName = "";
	        string projectName = "";
	        string solutionName = "";
            SDManager sd = new SDManager();
	        //得到sln文件的路径
	        IEnumerable<IProject> Projects;
	        // Any exception while fetching the solution's projects ends the method after an error
	        // box.
	        try
	        {
	            Projects = sd.GetProjectsInSolution();
	        }
	        catch
	        {
                System.Windows.MessageBox.Show("请任意选择一个项目", "错误", System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                return;
	        }
	        bool have = false;
	        foreach (var project in Projects)
	        {
	            // Exact, case-sensitive match of project name against the radio button Tag; the
	            // first match wins.
	            if (project.Name == T)
	            {
	                have = true;
	                projectName = project.Name;
	                directory = project.Directory;
	                projectFileName = project.FileName;
	                solutionName = project.ParentSolution.FileName;
	                break;
	            }
	        }
            // Without a matching project there is no folder to write into and no project file to
            // edit.
            if (directory == "" || projectFileName==""||!have)
	        {
	            System.Windows.MessageBox.Show("请选择项目");
	            return;
	        }
	        // Refuses to overwrite an existing file of the same name in the project's top folder.
	        if (File.Exists(directory+"\\"+ClassN))
	        {
                System.Windows.MessageBox.Show("文件已存在", "错误", System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                return;
	        }
	        //得到BaseCS的路径下的模板文件的wordspac
	        if (T == "TaldaZo" || T == "PritaVik")
	        {
	            //当前路径
	            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
	            // Strips the file name, then three more folders, from the assembly path: for
	            // C:\a\b\c\d\CG.dll, path1 is C:\a\b\c\d and path4 is C:\a; the template is looked
	            // up under path4.
	            string path1 = path.Remove(path.LastIndexOf("\\"));
	            string path2 = path1.Remove(path1.LastIndexOf("\\"));
	            string path3 = path2.Remove(path2.LastIndexOf("\\"));
	            string path4 = path3.Remove(path3.LastIndexOf("\\"));
	            FileStream fileStream =
	                File.OpenRead(path4+
	                               "\\jqb指标模型工程\\ObrivexZhiBiaoMoXingSln\\PritaVik\\JqbMaCrossBase1.cs");
	            byte[] bytes = new byte[fileStream.Length];
	            fileStream.Read(bytes, 0, bytes.Length);
	            // The whole template is decoded as UTF-8 and edited as plain text.
	            string strText = System.Text.Encoding.UTF8.GetString(bytes);
	            switch (T)
	            {
	                case "TaldaZo":
	                    strText = strText.Replace("PritaVik", "TaldaZo");
	                    // Replaces every PritaVik with TaldaZo and every JqbMaCrossBase1 with
	                    // ClassN minus each ".cs", so strategy1.cs gives strategy1; File.Create
	                    // then writes the UTF-8 bytes.
	                    strText = strText.Replace("JqbMaCrossBase1", ClassN.Replace(".cs", null));
                        byte[] byData = System.Text.Encoding.UTF8.GetBytes(strText);
	                    FileStream fileReal =
	                        File.Create(directory + "\\" + ClassN);
	                    fileReal.Write(byData, 0, byData.Length);
	                    fileReal.Close();
	                    break;
                    case "PritaVik":
	                    // For PritaVik the project token is left as it is; only the class name
	                    // token changes.
	                    strText = strText.Replace("PritaVik", "PritaVik");
	                    strText = strText.Replace("JqbMaCrossBase1", ClassN.Replace(".cs", null));
                        byte[] byData1 = System.Text.Encoding.UTF8.GetBytes(strText);
	                    FileStream fileReal1 =
	                        File.Create(directory + "\\" + ClassN);
	                    fileReal1.Write(byData1, 0, byData1.Length);
	                    fileReal1.Close();
	                    break;
	            }
	        } 
	        else
	        {
                //当前路径
                string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // Same walk up four levels as above, but the template comes from the
                // JqbZhiBiaoNeiZhiZhuTu指标内置主图 folder.
                string path1 = path.Remove(path.LastIndexOf("\\"));
                string path2 = path1.Remove(path1.LastIndexOf("\\"));
                string path3 = path2.Remove(path2.LastIndexOf("\\"));
                string path4 = path3.Remove(path3.LastIndexOf("\\"));
	            FileStream fileStream =
	                File.OpenRead(path4 +
                                  "\\jqb指标模型工程\\ObrivexZhiBiaoMoXingSln\\JqbZhiBiaoNeiZhiZhuTu指标内置主图\\Ma_简单移动平均线.cs");
	            byte[] bytes = new byte[fileStream.Length];
	            fileStream.Read(bytes, 0, bytes.Length);
	            string strText = System.Text.Encoding.UTF8.GetString(bytes);
	            // Each listed project name replaces the template folder's token in the text; a T
	            // that matches none of these three writes no file here.
	            switch (T)
	            {
	                case "Alrenix":
	                    strText = strText.Replace("JqbZhiBiaoNeiZhiZhuTu指标内置主图", "Alrenix");
	                    strText = strText.Replace("Ma_简单移动平均线", ClassN.Replace(".cs", null));
                        byte[] bt = System.Text.Encoding.UTF8.GetBytes(strText);
	                    FileStream fr =
	                        File.Create(directory + "\\" + ClassN);
	                    fr.Write(bt, 0, bt.Length);
	                    fr.Close();
	                    break;
	                case "BranoTro":
	                    strText = strText.Replace("JqbZhiBiaoNeiZhiZhuTu指标内置主图", "BranoTro");
	                    strText = strText.Replace("Ma_简单移动平均线", ClassN.Replace(".cs", null));
                        byte[] bt1 = System.Text.Encoding.UTF8.GetBytes(strText);
	                    FileStream fr1 =
	                        File.Create(directory + "\\" + ClassN);
	                    fr1.Write(bt1, 0, bt1.Length);
	                    fr1.Close();
	                    break;
	                case "JqbZhiBiaoNeiZhiZhuTu指标内置主图":
	                    strText = strText.Replace("JqbZhiBiaoNeiZhiZhuTu指标内置主图", "JqbZhiBiaoNeiZhiZhuTu指标内置主图");
	                    strText = strText.Replace("Ma_简单移动平均线", ClassN.Replace(".cs", null));
                        byte[] bt2 = System.Text.Encoding.UTF8.GetBytes(strText);
	                    FileStream fr2 =
	                        File.Create(directory + "\\" + ClassN);
	                    fr2.Write(bt2, 0, bt2.Length);
	                    fr2.Close();
	                    break;
	            }
	        }

	        // Edits the project file as raw XML rather than through SharpDevelop's project model.
	        XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops Load from fetching any external resources the document refers
            // to.
            xmldoc.XmlResolver = null;
            xmldoc.Load(projectFileName);
            XmlNamespaceManager xmlnsManager =
                new XmlNamespaceManager(xmldoc.NameTable);
            // MSBuild elements sit in a default namespace, so XPath needs this prefix to match
            // them.
            xmlnsManager.AddNamespace("c", "http://schemas.microsoft.com/developer/msbuild/2003");
            //访问节点列表：
	        XmlNodeList nodeList = xmldoc.SelectNodes("/c:Project/c:ItemGroup", xmlnsManager);
            foreach (XmlNode node in nodeList)
	        {
	            // Only item groups that already hold Compile items get the new entry, and each
	            // such group gets one, so a project with two such groups lists the file twice.
	            if (node.SelectNodes("c:Compile",xmlnsManager).Count!=0)
	            {
                    //往指定节点添加一个节点
                    XmlElement xmlelem = xmldoc.CreateElement("Compile");
                    // CreateElement without a namespace URI puts the element in no namespace, so
                    // Save writes it with xmlns="" to cancel the MSBuild default namespace.
                    xmlelem.SetAttribute("Include", ClassN);
                    node.AppendChild(xmlelem);
	            }
	            
	        }

	        xmldoc.Save(projectFileName);

            // Reads the saved file back as text so the xmlns="" declarations can be removed, which
            // places the new Compile elements in the MSBuild namespace when the file is parsed
            // again.
            FileStream os = File.OpenRead(projectFileName);
	        byte[] bs = new byte[os.Length];
	        os.Read(bs, 0, bs.Length);
            string str = System.Text.Encoding.UTF8.GetString(bs);
	        os.Close();
            //删除旧文件
            FileSystem.DeleteFile(projectFileName, UIOption.OnlyErrorDialogs,
                                        RecycleOption.DeletePermanently);
            //还原文件
	        str = str.Replace("xmlns=\"\"", null);
            // The cleaned text goes to a .txt file beside the project and is then renamed; the
            // original was deleted first because File.Move throws if the destination exists.
            FileStream fs = File.OpenWrite(directory+"\\"+projectName+".txt");
	        byte[] bts = System.Text.Encoding.UTF8.GetBytes(str);
	        fs.Write(bts, 0, bts.Length);
            fs.Close();

            File.Move(directory+"\\" + projectName+".txt", directory+"\\"+projectName+".csproj");
            // Reloads the whole solution so SharpDevelop sees the new Compile item, then opens the
            // new file in an editor view and brings it forward.
            sd.LoadSolutionOrProject(solutionName);

            IViewContent complic = ICSharpCode.SharpDevelop.FileService.OpenFile(directory + "\\" + ClassN,
                                                                                 true);
            sd.ShowViewContent(complic);
	    }

	    /// <summary>
	    /// FinishEvent handler registered in the constructor; sender and e are not used.
	    /// </summary>
	    private void AllRight(object sender, string ClassName, string Type,RoutedEventArgs e )
	    {
	        BeginCreate(ClassName, Type);
	    }

	    private void Wizard_Finish(object sender, RoutedEventArgs e)
	    {
	        //判断当前点击完成之前的页
            string t = cs.ClassName.Text.Contains(".cs")?cs.ClassName.Text:cs.ClassName.Text+".cs";
	        string p = "";
	        // Each child of RadioS is cast to RadioButton, so any other child type throws; p keeps
	        // the Tag of the last checked one, and with none checked it stays empty, no project
	        // matches and BeginCreate stops at its project check.
	        foreach (RadioButton radioButton in cs.RadioS.Children)
	        {
	            if (radioButton.IsChecked.GetValueOrDefault())
	            {
	                p = radioButton.Tag.ToString();
	            }
	        }
            // Invokes every subscriber, which includes AllRight unless it was removed.
            if (pageDelegate != null)
            {
                pageDelegate(sender, t, p,e);
            }
	    }

	}
}
