namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: matlab.PutWorkspaceData(name, workspace, data).
    /// </summary>
    public static class MatlabPutWorkspaceData
    {
        public static void InvokeMatlab(MLApp.MLApp matlab, string name, string workspace, object data) { matlab.PutWorkspaceData(name, workspace, data); }
    }
}
