// Stand-in for MLApp.MLAppClass, the creatable class of the MATLAB engine (see MLApp.cs): the workspaces are
// dictionaries of name to value; a command runs nothing and prints nothing.
using System;
using System.Collections.Generic;

namespace MLApp
{
    public class MLAppClass : MLApp
    {
        private readonly Dictionary<string, Dictionary<string, object>> workspaces = new Dictionary<string, Dictionary<string, object>>();

        public int visible { get; set; }

        public string Execute(string command)
        {
            return string.Empty;
        }

        public object GetVariable(string name, string workspace)
        {
            Dictionary<string, object> ws;
            object value;
            if (workspaces.TryGetValue(workspace, out ws) && ws.TryGetValue(name, out value))
                return value;
            throw new ArgumentException("Undefined variable " + name + " in workspace " + workspace);
        }

        public void PutFullMatrix(string name, string workspace, object real)
        {
            PutWorkspaceData(name, workspace, real);
        }

        public void PutWorkspaceData(string name, string workspace, object data)
        {
            if (!workspaces.ContainsKey(workspace))
                workspaces[workspace] = new Dictionary<string, object>();
            workspaces[workspace][name] = data;
        }
    }
}
