/*
 * Loads a saved optimisation parameter file into the window's current model, and keeps the
 * parameter grid in step with model choice and cell edits. The load handler reads a file through a
 * dialog. It rejects the file with a message unless its class name, namespace and parameter set
 * match obrivexZhiBiaoMoXingInfoForYouHua. Otherwise it copies each matching parameter's current
 * value, check flag, bounds, step and count into both the grid rows and that model's dictionary.
 * Choosing a comboBoxForEa entry hands the chosen built-in or custom model to SetItemsSource, and
 * exceptions raised in these steps are written to ObrivexLog rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.IO;
using System.ServiceModel;
using System.Windows.Controls;


using SolbeTix;
using ObservableClass;

using ClientMethodClass;
using RenveNix;

using ZendeVo;
using ZenraRel;

namespace RalneDex
{
  public partial class MainWindow : Window, RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback
  {

    /// <summary>
    /// Validation stops at the first mismatch, so nothing is copied unless class name, namespace,
    /// count, names in both directions and per-parameter types all agree.
    /// </summary>
    private void buttonForYouHuaLoad_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        string jqbZhiBiaoMoXingFilterString = "*.jqbzbmx";

        // The start folder is created before the dialog's filter path is built on it, so that path
        // names an existing directory.
        if (!Directory.Exists(obrivexAppStartPath))
        {
          Directory.CreateDirectory(obrivexAppStartPath);
        }

        // A fresh instance goes in by ref; the dialog call may replace it with the loaded object,
        // which the cast below then reads back.
        object jqbZhiBiaoMoXingInfoForYouHuaClass = new ObrivexZhiBiaoMoXingInfoForYouHuaClass();

        string jqbFile = ZendeVo.ObrivexFileOpenAndSaveDialog.OpenFile("jqbzbmx", "姘旀场鎸囨爣妯″瀷", ref jqbZhiBiaoMoXingInfoForYouHuaClass, obrivexAppStartPath + "\\" + jqbZhiBiaoMoXingFilterString);


        // The as cast yields null for any other type; the property access that follows would then
        // throw and end in the catch.
        ObrivexZhiBiaoMoXingInfoForYouHuaClass jqbZhiBiaoMoXingInfoForYouHuaLoad = jqbZhiBiaoMoXingInfoForYouHuaClass as ObrivexZhiBiaoMoXingInfoForYouHuaClass;


        if (jqbZhiBiaoMoXingInfoForYouHuaLoad.className != obrivexZhiBiaoMoXingInfoForYouHua.className)
        {
          MessageBox.Show(jqbFile + JqbO.JqbMoXingNameNoPiPei);
          return;
        }

        if (jqbZhiBiaoMoXingInfoForYouHuaLoad.nameSpace != obrivexZhiBiaoMoXingInfoForYouHua.nameSpace)
        {
          MessageBox.Show(jqbFile + JqbO.JqbNameSpaceNoPiPei);
          return;
        }

        // Counts are compared before any name lookup, so loaded {a, b} against current {a, b, c}
        // is rejected here.
        if (jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict.Count() != obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.Count())
        {
          MessageBox.Show(jqbFile + JqbO.JqbNameSpaceCanShuNoPiPei);
          return;
        }

        //遍历参数字典，比较两个是否样式一致
        foreach (CanShuForYouHua c in jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict.Values.ToList())
        {
          // With equal counts this pass catches a renamed key: loaded {a, b} against current {a,
          // c} fails on b.
          if (!obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.ContainsKey(c.name))
          {
            MessageBox.Show(jqbFile + JqbO.MoXingNameSpaceCanShuNamePiPeiError);
            return;
          }
        }

        // The reverse pass repeats the name check from the current model's side and also requires
        // each parameter's type to match.
        foreach (CanShuForYouHua c in obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.Values.ToList())
        {
          if (!jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict.ContainsKey(c.name))
          {
            MessageBox.Show(jqbFile + JqbO.MoXingNameSpaceCanShuNamePiPeiError);
            return;
          }

          if (jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[c.name].type != c.type)
          {
            // Shows the loaded type and the expected type inside a fixed message, then abandons
            // the load with nothing copied.
            MessageBox.Show(jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[c.name].type + " 绫诲瀷姣斿榛樿鍊艰緭鍏ヤ笉涓€鑷達紝濉叆" + c.type + " 锛屾姤浠风被鍨媭2}.");
            return;
          }
        }

        // Walks the grid rows rather than the dictionaries, so only parameters that already have a
        // row, matched by Name, are updated.
        for (int i = 0; i < jqbZhiBiaoMoXingDataGridObervalCollection.Count; i++)
        {
          ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGridClass = jqbZhiBiaoMoXingDataGridObervalCollection[i];
          if (jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict.ContainsKey(zhiBiaoMoXingShuXingDataGridClass.Name))
          {
            // On the grid row the check flag goes through Convert.ToBoolean, while the model copy
            // below keeps checkedBool as stored.
            jqbZhiBiaoMoXingDataGridObervalCollection[i].ValueCurrent = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueCurrent;

            //不推荐优化参数
            jqbZhiBiaoMoXingDataGridObervalCollection[i].CheckedBool = System.Convert.ToBoolean(jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].checkedBool);
            //搜索下边界
            jqbZhiBiaoMoXingDataGridObervalCollection[i].ValueDown = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueDown;
            //搜索上边界
            jqbZhiBiaoMoXingDataGridObervalCollection[i].ValueUp = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueUp;
            //搜索步长
            jqbZhiBiaoMoXingDataGridObervalCollection[i].ValueBuChang = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueBuChang;
            //试验次数
            jqbZhiBiaoMoXingDataGridObervalCollection[i].Count = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].count;

          }

          // Indexing the loaded dictionary without its own ContainsKey check relies on the
          // validation above, which proved both dictionaries hold the same keys.
          if (obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.ContainsKey(zhiBiaoMoXingShuXingDataGridClass.Name))
          {
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueCurrent = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueCurrent;
            //不推荐优化参数
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].checkedBool = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].checkedBool;
            //搜索下边界
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueDown = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueDown;
            //搜索上边界
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueUp = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueUp;
            //搜索步长
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueBuChang = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueBuChang;
            //试验次数
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].count = jqbZhiBiaoMoXingInfoForYouHuaLoad.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].count;

          }

        }

        // Runs only after both the rows and the current model's dictionary have taken the loaded
        // values.
        SetItemsSource(obrivexZhiBiaoMoXingInfoForYouHua);
      }

      catch (Exception ex)
      {

        ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());

      }




    }
    /// <summary>
    /// Each time a grid text cell loses keyboard focus, JqbZhiBiaoMoXingInfoForYouHuaGridToDict is
    /// called, and any exception is logged.
    /// </summary>
    private void DataGridTextColumn_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      try
      {
        JqbZhiBiaoMoXingInfoForYouHuaGridToDict();
      }

      catch (Exception ex)
      {

        ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());

      }

    }
    public void comboBoxForEa_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      JqbCanShuDataGridAndOthersShowUpdate();
    }

    /// <summary>
    /// Ignores a null or empty selection and the placeholder name; for any other name it shows the
    /// matching stored model, then the current optimisation model.
    /// </summary>
    private void JqbCanShuDataGridAndOthersShowUpdate()
    {
      try
      {

        // Skips a null or empty selection and the placeholder entry equal to JqbO.JqbMoXingName,
        // so nothing reloads for them.
        if (comboBoxForEa.SelectedValue != null && !string.IsNullOrEmpty(comboBoxForEa.SelectedValue.ToString()) && (string)comboBoxForEa.SelectedValue != JqbO.JqbMoXingName)
        {
          string jqbMoXingName = (string)comboBoxForEa.SelectedValue;
          // k records which dictionary holds the name: 5 for built-in, 6 for custom, 0 for
          // neither.
          int k = 0;

          if (obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi.ContainsKey(jqbMoXingName))
          {
            k = 5;
          }
          // This check runs after the built-in one, so a name in both dictionaries ends with k = 6
          // and the custom model is used.
          if (obrivexZhiBiaoMoXingInfoDictForMoXingDiy.ContainsKey(jqbMoXingName))
          {
            k = 6;
          }

          switch (k)
          {
            case 5:
              SetItemsSource(obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi[jqbMoXingName]);
              break;
            case 6:
              SetItemsSource(obrivexZhiBiaoMoXingInfoDictForMoXingDiy[jqbMoXingName]);
              break;
            // A name in neither dictionary leaves k at 0, so only the call below runs.
            default:
              break;
          }

          // Runs after the switch in every case, so the current optimisation model is always the
          // last one passed to SetItemsSource.
          SetItemsSource(obrivexZhiBiaoMoXingInfoForYouHua);

        }

      }

      catch (Exception ex)
      {

        ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());

      }
    }

    /// <summary>
    /// Rebuilds the grid rows from a parameter dictionary, one row per entry in the dictionary's
    /// enumeration order.
    /// </summary>
    private void CanShuDataGridUpdate(Dictionary<string, CanShu> canShuDict)
    {
      try
      {
        // Clearing first stops rows from piling up across calls; an empty dictionary leaves an
        // empty grid.
        jqbZhiBiaoMoXingDataGridObervalCollection.Clear();
        foreach (KeyValuePair<string, CanShu> c in canShuDict)
        {
          jqbZhiBiaoMoXingDataGridObervalCollection.Add(new ZhiBiaoMoXingShuXingDataGridClassForTest());
          // Last() is the row added just above; only name, type, default and current value are
          // set, and the other columns keep the new row's own values.
          jqbZhiBiaoMoXingDataGridObervalCollection.Last().Name = c.Value.name;
          jqbZhiBiaoMoXingDataGridObervalCollection.Last().CanShuLeiXing = c.Value.type;
          jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueDefaul = c.Value.valueDefaul;
          jqbZhiBiaoMoXingDataGridObervalCollection.Last().ValueCurrent = c.Value.valueCurrent;
        }
      }

      catch (Exception ex)
      {

        ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());

      }
    }

  }
}
