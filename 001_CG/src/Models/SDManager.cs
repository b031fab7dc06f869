/*
 * Wraps calls into SharpDevelop's workbench, project browser pad, file service and project service
 * behind instance methods that hold no state of their own. The view methods find open views by
 * comparing each view's exact runtime type, so subclasses never match. MainWindow.BeginCreate uses
 * it to list the current solution's projects, reload the solution and show the newly created file.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Project;
using ICSharpCode.SharpDevelop.Project.Commands;

namespace CG.Models
{
    /// <summary>
    /// SharpDevelop操作的管理器
    /// </summary>
    public class SDManager
    {
        /// <summary>
        /// 判断SharpDevelop视图中是否已经有这个视图对象了
        /// </summary>
        /// <returns></returns>
        public bool ContansViewContent(Type ContansViewType)
        {
            // Exact type equality: a view whose class only derives from ContansViewType is not
            // counted.
            foreach (var content in WorkbenchSingleton.Workbench.ViewContentCollection)
            {
                if (content.GetType() == ContansViewType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 如果SharpDevelop视图中已有，则选择它，否则重新打开它
        /// </summary>
        public void ShowViewContent(IViewContent content)
        {
            Type type = content.GetType();
            // Any open view of the same class counts, even one for another file; in that case the
            // given content's own window is selected instead of showing it again.
            if (!ContansViewContent(type))
            {
                WorkbenchSingleton.Workbench.ShowView(content);
            }
            else
            {
                content.WorkbenchWindow.SelectWindow();
            } 
        }

        public void CloseViewContent(Type ViewContentType)
        {
            // Closes each open view of exactly this type, passing true to CloseWindow.
            foreach (var obj in WorkbenchSingleton.Workbench.ViewContentCollection)
            {
                if (obj.GetType()==ViewContentType)
                {
                    obj.WorkbenchWindow.CloseWindow(true);
                }
            }
        }

        /// <summary>
        /// Returns the first exact-type match in collection order, or null when none is open.
        /// </summary>
        public IViewContent GetViewContent(Type ViewType)
        {
            foreach (var content in WorkbenchSingleton.Workbench.ViewContentCollection)
            {
                if (content.GetType() == ViewType)
                {
                    return content;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取SharpDevelop中最近打开的项目
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<string> GetRecentProjects()
        {
            return ICSharpCode.SharpDevelop.FileService.RecentOpen.RecentProject;
        }

        /// <summary>
        /// 获取SharpDevelop中最近打开的文件
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<string> GetRecentFiles()
        {
            return ICSharpCode.SharpDevelop.FileService.RecentOpen.RecentFile;
        }

        /// <summary>
        /// 加载一个解决方案或一个项目或一个其他文件
        /// </summary>
        /// <param name="Url"></param>
        public void LoadSolutionOrProject(string Url)
        {
            
            // BeginCreate relies on this to reload the solution after editing the project file on
            // disk.
            ICSharpCode.SharpDevelop.Project.ProjectService.LoadSolutionOrProject(Url);
        }

        //创建一个新解决方案
        public void CreatNewSolution()
        {
            new CreateNewSolution().Run();
        }

        /// <summary>
        /// 打开一个解决方案
        /// </summary>
        public void OpenSolution()
        {
           

        }


        /// <summary>
        /// 得到左边项目面板中当前的工程
        /// </summary>
        /// <returns></returns>
        public ICSharpCode.SharpDevelop.Project.ProjectNode GetCurrentProject()
        {
            // Reads the project browser pad's current project; GetProjectsInSolution builds on it.
            return ProjectBrowserPad.Instance.CurrentProject;
        }

        /// <summary>
        /// 更新项目
        /// </summary>
        public void UpdateProject()
        {
            ProjectBrowserPad.Instance.ProjectBrowserControl.RefreshView();
        }

        /// <summary>
        /// 得到传入项目所在解决方案的所有项目
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<IProject> GetProjectsInSolution()
        {
            // If GetCurrentProject returns null, reading Solution throws NullReferenceException,
            // which BeginCreate catches to show its error.
            return GetCurrentProject().Solution.Projects;
        }

        /// <summary>
        /// 将项目管理器置于前端
        /// </summary>
        public void LetProjectPadToFront()
        {
            ProjectBrowserPad.Instance.BringToFront();
        }

        /// <summary>
        /// 得到当前选中的文件夹节点
        /// </summary>
        /// <returns></returns>
        public DirectoryNode GetCurrentDirectoryNode()
        {
            return ProjectBrowserPad.Instance.ProjectBrowserControl.SelectedDirectoryNode;
        }

        /// <summary>
        /// 更新指定项目的文件夹Node
        /// </summary>
        /// <param name="node"></param>
        public void UpdateDirectoryNode(DirectoryNode node)
        {
            // Saves the node's project before rebuilding the node's children.
            node.Project.Save();
            node.RecreateSubNodes();
        }

        /// <summary>
        /// 弹出类对话框
        /// </summary>
        public void ShowClassCreateDialog()
        {
            // Shows SharpDevelop's new-file dialog modally over the main window; the using block
            // disposes it once it closes.
            using (NewFileDialog fd = new NewFileDialog(null))
            {
                fd.ShowDialog(WorkbenchSingleton.MainWin32Window);
            }
            
        }
       
    }

}
