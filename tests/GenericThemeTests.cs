/*
 * Loads Generic.xaml from the test output folder, finds a control's Style by its TargetType text,
 * then that style's ControlTemplate, and checks named elements inside it. Style, Template and Part
 * use Single, so a missing or duplicated match throws and fails the test. AssertHint checks the
 * hint's two bindings for both controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// WPF does not run here, so these tests check what each control's code looks up in its default template.
public class GenericThemeTests
{
    /// <summary>
    /// x:Name lives in the XAML namespace, so Part must look up X + "Name" rather than a plain Name
    /// attribute.
    /// </summary>
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

    static XElement Style(string type)
    {
        var theme = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Generic.xaml"));
        // TargetType is compared as literal text, so the style must use the local prefix exactly.
        return theme.Root.Elements().Single(e => e.Name.LocalName == "Style" && (string)e.Attribute("TargetType") == "{x:Type local:" + type + "}");
    }

    static XElement Template(XElement style)
    {
        return style.Descendants().Single(e => e.Name.LocalName == "ControlTemplate");
    }

    static XElement Part(XElement template, string kind, string name)
    {
        return template.Descendants().Single(e => e.Name.LocalName == kind && (string)e.Attribute(X + "Name") == name);
    }

    static XElement AssertHint(XElement template)
    {
        var hint = Part(template, "ContentControl", "WaterCoElement");
        Assert.Equal("{Binding WaterContent, RelativeSource={RelativeSource TemplatedParent}}", (string)hint.Attribute("Content"));
        Assert.Equal("{Binding WaterForeground, RelativeSource={RelativeSource TemplatedParent}}", (string)hint.Attribute("Foreground"));
        return hint;
    }

    [Fact]
    public void WaterTextBoxTemplateHasHintAndTextHost()
    {
        var template = Template(Style("WaterTextBox"));
        AssertHint(template);
        // The result is unused; the call itself asserts exactly one such host exists.
        Part(template, "ScrollViewer", "PART_ContentHost");
    }

    [Fact]
    public void WaterPasswordBoxTemplateHasHintAndPasswordBox()
    {
        // Without both the password cannot be typed: the outer box would take focus, or the hint the click.
        var style = Style("WaterPasswordBox");
        // Only direct children of the style are searched, so a nested setter would not count.
        Assert.Contains(style.Elements(), e => (string)e.Attribute("Property") == "Focusable" && (string)e.Attribute("Value") == "False");
        var template = Template(style);
        Assert.Equal("False", (string)AssertHint(template).Attribute("IsHitTestVisible"));
        Part(template, "PasswordBox", "ContentElement");
    }
}
