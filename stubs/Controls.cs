// Stand-in for the Silverlight plug-in runtime's System.Windows.Controls: the elements that
// MainPage.xaml and MainPage.xaml.cs use, with the members they set or call.
using System.Collections.Generic;
using System.IO;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        private FrameworkElement content;
        public FrameworkElement Content
        {
            get { return content; }
            set { content = value; }
        }

        internal override void Write(TextWriter writer, string indent)
        {
            base.Write(writer, indent);
            if (this.content != null)
            {
                this.content.Write(writer, indent + "  ");
            }
        }
    }

    public class RowDefinition
    {
    }

    public class Grid : FrameworkElement
    {
        // The attached Grid.Row of each element.
        private static Dictionary<FrameworkElement, int> rows = new Dictionary<FrameworkElement, int>();

        public static void SetRow(FrameworkElement element, int value)
        {
            rows[element] = value;
        }

        /// <summary>
        /// Background is a plain string in this stub, unlike Silverlight's Grid, where it is a
        /// Brush that XAML builds from a color name.
        /// </summary>
        private string background;
        public string Background
        {
            get { return background; }
            set { background = value; }
        }

        private List<RowDefinition> rowDefinitions = new List<RowDefinition>();
        public List<RowDefinition> RowDefinitions
        {
            get { return rowDefinitions; }
        }

        private List<FrameworkElement> children = new List<FrameworkElement>();
        public List<FrameworkElement> Children
        {
            get { return children; }
        }

        internal override void Write(TextWriter writer, string indent)
        {
            writer.WriteLine("{0}Grid {1}, {2} rows, background {3}", indent, this.Name, this.rowDefinitions.Count, this.background);
            foreach (FrameworkElement child in this.children)
            {
                int row;
                rows.TryGetValue(child, out row);
                writer.WriteLine("{0}  row {1}:", indent, row);
                child.Write(writer, indent + "    ");
            }
        }
    }
}
