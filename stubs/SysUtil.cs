// Stand-in for SysFramework.Tools, the maker's UI library, which can't be had here: the alert and
// about box the form calls, shown as real modal message boxes.
using System.Windows.Forms;

namespace SysFramework.Tools
{
    public enum Choice
    {
        OK = (int)MessageBoxButtons.OK,
        YesNo = (int)MessageBoxButtons.YesNo
    }

    public enum IconType
    {
        Information = (int)MessageBoxIcon.Information,
        Question = (int)MessageBoxIcon.Question
    }

    public static class SysUtil
    {
        public static DialogResult ShowAlert(string company, string product, string message, Choice choice, IconType icon)
        {
            return ShowAlert(company + " " + product, message, choice, icon);
        }

        public static DialogResult ShowAlert(string caption, string message, Choice choice, IconType icon)
        {
            return MessageBox.Show(message, caption, (MessageBoxButtons)choice, (MessageBoxIcon)icon);
        }

        public static void ShowAboutUs(string company, string product, string version, string website)
        {
            MessageBox.Show(company + "\n" + product + "\n" + "Version " + version + "\n" + website, "About " + product,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
