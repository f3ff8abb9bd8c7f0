// Stand-in for the script runtime, which can't be had here.
using System.Windows.Forms;

namespace utopiat{
    public class ScriptForm : Form{
        public void RunCode(string[] arg)
        {
            Application.Run(this);
        }
    }
}
