// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the Windows Mobile device's soft input
// panel, which does not exist off the device. It holds only what the program calls.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
    }
}
