/*
 * Pairs display text with an integer value for list and combo box entries. ToString gives the text
 * the controls show, and each FindItem overload returns the index of the first item holding a
 * value, or -1 when none does.
 */
using System.Windows.Forms;

namespace QuadeVik
{
    public class MDStringTagItem
    {
        public string Text { get; set; }
        public int Value { get; set; }
        public MDStringTagItem(string text_, int value_)
        {
            Text = text_;
            Value = value_;
        }

        public override string ToString()
        {
            return Text;
        }

        public static int FindItem(MDStringTagItem[] items_, int value_)
        {
            for (int i = 0; i < items_.Length; i++) {
                if (items_[i].Value == value_) {
                    return i;
                }
            }
            return -1;
        }

        public static int FindItem(ComboBox.ObjectCollection items_, int value_)
        {
            for (int i = 0; i < items_.Count; i++) {
                // Every entry must be an MDStringTagItem; any other object makes the cast throw,
                // and a null entry throws on reading Value.
                if (((MDStringTagItem)items_[i]).Value == value_) {
                    return i;
                }
            }
            return -1;
        }

        public static int FindItem(ListBox.ObjectCollection items_, int value_)
        {
            for (int i = 0; i < items_.Count; i++) {
                if (((MDStringTagItem)items_[i]).Value == value_) {
                    return i;
                }
            }
            return -1;
        }
    }
}
