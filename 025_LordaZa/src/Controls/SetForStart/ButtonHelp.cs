/*
 * Raises a WPF button's Click from code through its UI Automation peer, so the normal Click
 * handlers run as if the user had pressed it.
 */
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;

namespace LordaZa.Controls.SetForStart
{
    public class ButtonHelp
    {
        public static void ClickByCodeExtend(Button button)//based on code extend
        {
            // The automation peer supplies the Invoke pattern, and invoking it goes through the
            // same path as a real click.
            ButtonAutomationPeer peer = new ButtonAutomationPeer(button);
            IInvokeProvider provider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            provider.Invoke();
        }
    }
}
