/*
 * Removes the row selected in a DataGrid from the ObservableCollection bound to it, or moves that
 * row one place up or down. Each method checks dataGrid.SelectedIndex against the collection
 * bounds, changes the collection and then sets the selection again, so a row near the edited spot
 * stays selected.
 */
using System;
using System.Linq;
using System.Windows.Controls;


namespace LordaZa
{
    public class DataGridVolYuSheHelp
    {
        /// <summary>
        /// 删除变量
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="volYuSheObservableCol"></param>
        public static void Del(DataGrid dataGrid, System.Collections.ObjectModel.ObservableCollection<VolYuSheClass> volYuSheObservableCol)
        {
            // Nothing happens when no row is selected (-1) or the index is past the end. Removing
            // index 2 moves the selection to index 1; removing index 0 leaves the selection to the
            // grid.
            int indexInt = dataGrid.SelectedIndex;
            if (indexInt > -1 && indexInt < volYuSheObservableCol.Count)
            {
                volYuSheObservableCol.RemoveAt(indexInt);

                if (indexInt - 1 > -1)
                {
                    dataGrid.SelectedIndex = indexInt - 1;
                }

            }

        }


        /// <summary>
        /// 上移变量
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="volYuSheObservableCol"></param>
        public static void Up(DataGrid dataGrid, System.Collections.ObjectModel.ObservableCollection<VolYuSheClass> volYuSheObservableCol)
        {
            if (dataGrid.SelectedIndex > 0 && volYuSheObservableCol.Count > 1 && dataGrid.SelectedIndex < volYuSheObservableCol.Count)
            {
                // Index 0 is rejected because it cannot go higher. A move is a remove and then an
                // insert one slot earlier: index 3 is taken out, put back at 2 and selected again,
                // so repeated clicks keep moving the same item.
                int indexInt = dataGrid.SelectedIndex;
                VolYuSheClass volYuSheClass = volYuSheObservableCol[indexInt];

                volYuSheObservableCol.RemoveAt(indexInt);
                volYuSheObservableCol.Insert(indexInt - 1, volYuSheClass);
                dataGrid.SelectedIndex = indexInt - 1;
            }
        }



        /// <summary>
        /// 下移变量
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="volYuSheObservableCol"></param>
        public static void Down(DataGrid dataGrid, System.Collections.ObjectModel.ObservableCollection<VolYuSheClass> volYuSheObservableCol)
        {
            if (dataGrid.SelectedIndex > -1 && volYuSheObservableCol.Count > 1 && dataGrid.SelectedIndex < volYuSheObservableCol.Count - 1)
            {
                // The last row is rejected because it cannot go lower. With 3 items, index 1 is
                // taken out, put back at 2 and selected there.
                int indexInt = dataGrid.SelectedIndex;
                VolYuSheClass volYuSheClass = volYuSheObservableCol[indexInt];

                volYuSheObservableCol.RemoveAt(indexInt);
                volYuSheObservableCol.Insert(indexInt + 1, volYuSheClass);
                dataGrid.SelectedIndex = indexInt + 1;
            }
        }


       


    }
}
