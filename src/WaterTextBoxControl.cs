/*
 * Two TextBox subclasses show a hint, held in WaterContent and meant to be drawn in
 * WaterForeground, through a templated ContentControl named "WaterCoElement". Each looks up that
 * part in OnApplyTemplate and shows it when the box is empty, collapsing it otherwise. Focus
 * handlers then hide the hint on entry and show it again on leaving, in both cases only while the
 * box is still empty. The plain box tests its own Text, while the password variant reads the
 * Password of a templated PasswordBox named "ContentElement" and follows keyboard focus instead.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace WaterTextBox
{
    public class WaterTextBox : TextBox
    {
        public object WaterContent
        {
            get { return GetValue(WaterContentProprty); }
            set { SetValue(WaterContentProprty, value); }
        }

        public Brush WaterForeground
        {
            get { return (Brush)GetValue(WaterForegroundProprty); }
            set { SetValue(WaterForegroundProprty, value); }
        }

        /// <summary>
        /// Filled by OnApplyTemplate; it stays null when the template has no ContentControl named
        /// "WaterCoElement", and the focus handlers then change nothing.
        /// </summary>
        ContentControl WaterContentElement = null;
        public WaterTextBox()
        {
            // WPF looks up the default style by this key, and that style must supply the template
            // holding the hint part.
            DefaultStyleKey = typeof(WaterTextBox);
        }

        /// <summary>
        /// The default hint is a string, but any object can be set as the content; it applies to
        /// every instance whose WaterContent is left unset.
        /// </summary>
        public static DependencyProperty WaterContentProprty = DependencyProperty.Register("WaterContent", typeof(object), typeof(WaterTextBox), new PropertyMetadata("水印输入框"));
        /// <summary>
        /// The default brush is a single instance held in the metadata and returned to every box
        /// that leaves WaterForeground unset.
        /// </summary>
        public static DependencyProperty WaterForegroundProprty = DependencyProperty.Register("WaterForeground", typeof(Brush), typeof(WaterTextBox), new PropertyMetadata(new SolidColorBrush(Colors.Gray)));
       

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            WaterContentElement = GetTemplateChild("WaterCoElement") as ContentControl;
            if (WaterContentElement != null)
            {
                if (string.IsNullOrEmpty(this.Text))
                    WaterContentElement.Visibility = Visibility.Visible;
                else
                    WaterContentElement.Visibility = Visibility.Collapsed;
            }
        }
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // This is true only when the hint part exists and Text is empty; with text present the
            // hint is already collapsed.
            if (!(WaterContentElement == null || !string.IsNullOrEmpty(this.Text)))
                WaterContentElement.Visibility = Visibility.Collapsed;
            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            // This restores the hint only when the box is left empty, for example after the user
            // clears what was typed.
            if (!(WaterContentElement == null || !string.IsNullOrEmpty(this.Text)))
                WaterContentElement.Visibility = Visibility.Visible;
            base.OnLostFocus(e);
        }
    }
    public class WaterPasswordBox : TextBox
    {
        public object WaterContent
        {
            get { return GetValue(WaterContentProprty); }
            set { SetValue(WaterContentProprty, value); }
        }

        public Brush WaterForeground
        {
            get { return (Brush)GetValue(WaterForegroundProprty); }
            set { SetValue(WaterForegroundProprty, value); }
        }
        ContentControl WaterContentElement = null;
        PasswordBox PasswordBoxElement = null;
        public WaterPasswordBox()
        {
            DefaultStyleKey = typeof(WaterPasswordBox);
        }
        /// <summary>
        /// This is registered separately with its own default hint, so it is independent of the
        /// plain box's property.
        /// </summary>
        public static DependencyProperty WaterContentProprty = DependencyProperty.Register("WaterContent", typeof(object), typeof(WaterPasswordBox), new PropertyMetadata("水印密码框"));
        public static DependencyProperty WaterForegroundProprty = DependencyProperty.Register("WaterForeground", typeof(Brush), typeof(WaterPasswordBox), new PropertyMetadata(new SolidColorBrush(Colors.Gray)));
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            WaterContentElement = GetTemplateChild("WaterCoElement") as ContentControl;
            // The password is held in this inner PasswordBox rather than in Text, so the initial
            // visibility is set only when both parts are found.
            PasswordBoxElement = GetTemplateChild("ContentElement") as PasswordBox;
            if (WaterContentElement != null && PasswordBoxElement!=null)
            {
                if (string.IsNullOrEmpty(PasswordBoxElement.Password))
                    WaterContentElement.Visibility = Visibility.Visible;
                else
                    WaterContentElement.Visibility = Visibility.Collapsed;
            }
        }
        // The user types into the inner PasswordBox, which takes focus itself, so the hint follows the
        // keyboard focus that passes through this box rather than this box's own focus.
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (!(WaterContentElement == null || !string.IsNullOrEmpty(PasswordBoxElement.Password)))
                WaterContentElement.Visibility = Visibility.Collapsed;
            base.OnGotKeyboardFocus(e);
        }
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (!(WaterContentElement == null || !string.IsNullOrEmpty(PasswordBoxElement.Password)))
                WaterContentElement.Visibility = Visibility.Visible;
            base.OnLostKeyboardFocus(e);
        }
    }
}
