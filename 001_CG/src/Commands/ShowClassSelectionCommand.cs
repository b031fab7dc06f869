/*
 * SharpDevelop menu command that opens MainWindow as a modal dialog; Main does the same so the
 * window can also run on its own.
 */
using System;
using ICSharpCode.Core;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Project;
using ICSharpCode.SharpDevelop.Project.Commands;
using CG.Models;
using Microsoft.VisualBasic.FileIO;

namespace CG.Commands
{
    public class ShowClassSelectionCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            MainWindow winFrom = new MainWindow();
            winFrom.ShowDialog();
    
        }


        /// <summary>
        /// WPF windows need a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            MainWindow winFrom = new MainWindow();
            winFrom.ShowDialog();
        }
        
    }
}
