using System.Runtime.InteropServices;

// 将 ComVisible 设置为 false 会使此程序集中的类型
// 对 COM 组件不可见。如果需要从 COM 访问此程序集中的类型，
// 请将此类型的 ComVisible 特性设置为 true。
[assembly: ComVisible(false)]
