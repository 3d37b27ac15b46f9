using System.Windows.Forms;

namespace QuadeVik
{
    /// <summary>
    /// Used for displaying the saved DSNs in a combobox/listbox
    /// </summary>
    public class MDStringTagItem
    {
        public string Text { get; set; }
        public int Value { get; set; }

        /// <summary>
        /// Lets you save a combobox item that also has an associated value with it.
        /// </summary>
        /// <param name="text_">Text to be displayed</param>
        /// <param name="value_">Value attached to item</param>
        public MDStringTagItem(string text_, int value_)
        {
            this.Text = text_;
            this.Value = value_;
        }

        /// <summary>
        /// ComboBox and ListBox display this text for the item when no DisplayMember is set.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// Find and return the index of the item in the array
        /// </summary>
        public static int FindItem(MDStringTagItem[] items_, int value_)
        {
            // Returns the first index whose Value matches, or -1. A null element throws.
            for (int i = 0; i < items_.Length; ++i)
            if(items_[i].Value == value_)
                return i;
            return -1;
        }
        /// <summary>
        /// Every item must be an MDStringTagItem. Any other item throws InvalidCastException.
        /// </summary>
        public static int FindItem(ComboBox.ObjectCollection items_, int value_)
        {
            for (int i = 0; i < items_.Count; ++i)
                if (((MDStringTagItem)items_[i]).Value == value_)
                    return i;
            return -1;
        }
        public static int FindItem(ListBox.ObjectCollection items_, int value_)
        {
            for (int i = 0; i < items_.Count; ++i)
                if (((MDStringTagItem)items_[i]).Value == value_)
                    return i;
            return -1;
        }
    }
}
