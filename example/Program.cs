using System;
using System.Windows;
using System.Windows.Controls;

namespace Example
{
    // Opens a window with a WaterTextBox that has a hint of its own and a WaterPasswordBox with its default hint.
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new WaterTextBox.WaterTextBox { WaterContent = "User name", Margin = new Thickness(0, 0, 0, 8) });
            panel.Children.Add(new WaterTextBox.WaterPasswordBox());
            new Application().Run(new Window { Title = "WaterTextBox example", Width = 300, SizeToContent = SizeToContent.Height, Content = panel });
        }
    }
}
