/*
 * Stand-in for the SunnyUI control library, which no package registry here serves. Each control
 * is its plain Windows Forms counterpart and adds nothing; BaseConfig<TConfig>.Current hands out
 * one shared TConfig, made on first use.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
    }

    public class UITabControl : TabControl
    {
    }

    public class UITextBox : TextBox
    {
    }

    public class UILabel : Label
    {
    }

    public class UISymbolButton : Button
    {
    }

    public class UICheckBox : CheckBox
    {
    }

    public class UIComboBox : ComboBox
    {
    }

    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;

        public static TConfig Current
        {
            get
            {
                if (current == null)
                    current = new TConfig();
                return current;
            }
        }
    }
}
