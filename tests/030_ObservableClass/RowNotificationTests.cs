using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ObservableClass;
using Xunit;

namespace Tests.ObservableClass
{
    public class RowNotificationTests
    {
        // The rows that hold no WPF types (the brush and thickness rows do not load under Mono).
        public static IEnumerable<object[]> Rows => new[]
        {
            typeof(ObrivexOrderObservableClassForCtp), typeof(ObrivexTradeObservableClassForCtp),
            typeof(ObrivexAccountObservableClassForCtp), typeof(ZhiBiaoMoXingShuXingDataGridClassForTest),
            typeof(ObrivexZhangHaoCangDanObservableClassForCtp), typeof(ObrivexPostionDetailObservableClassForCtp),
            typeof(ObrivexPostionDetailObservableClassForCtpExtend), typeof(JqbPositionObservableClassForCtp),
            typeof(JqbPositionObservableClassForCtpExtend), typeof(JqbReportObservableClass),
            typeof(JqbQiHuoObservableClass), typeof(JqbZhangHaoCangDanObservableClass),
            typeof(JqbPanKouChengJiaoMingXiClass), typeof(JqbJiaoYiMoXingNameClass),
        }.Select(t => new object[] { t });

        [Theory]
        [MemberData(nameof(Rows))]
        public void EachSetterStoresItsValueAndRaisesItsOwnName(Type rowType)
        {
            var row = (INotifyPropertyChanged)Activator.CreateInstance(rowType);
            var raised = new List<string>();
            row.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            foreach (var p in rowType.GetProperties().Where(p => p.CanWrite))
            {
                raised.Clear();
                object value = p.PropertyType == typeof(string) ? "x" : Convert.ChangeType(7, p.PropertyType);
                p.SetValue(row, value);
                Assert.Equal(value, p.GetValue(row));
                Assert.Equal(new[] { p.Name }, raised);
            }
        }
    }
}
