// Stand-in for MLApp.MLApp, the MATLAB engine's automation interface (COM server "Matlab.Application"), which cannot
// be had here. It keeps the workspaces ("base", "global", ...) that the client puts variables into and reads them
// back; it runs no MATLAB code.
namespace MLApp
{
    public interface MLApp
    {
        /// <summary>0 hides the engine's command window, 1 shows it.</summary>
        int visible { get; set; }

        /// <summary>Runs a MATLAB command and returns its printed output.</summary>
        string Execute(string command);

        object GetVariable(string name, string workspace);

        void PutFullMatrix(string name, string workspace, object real);

        void PutWorkspaceData(string name, string workspace, object data);
    }
}
