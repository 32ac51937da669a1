using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// WPF does not run here, so these tests check what each control's code looks up in its default template.
public class GenericThemeTests
{
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

    static XElement Template(string type)
    {
        var theme = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Generic.xaml"));
        var style = theme.Root.Elements().Single(e => e.Name.LocalName == "Style" && (string)e.Attribute("TargetType") == "{x:Type local:" + type + "}");
        return style.Descendants().Single(e => e.Name.LocalName == "ControlTemplate");
    }

    static XElement Part(XElement template, string kind, string name)
    {
        return template.Descendants().Single(e => e.Name.LocalName == kind && (string)e.Attribute(X + "Name") == name);
    }

    static void AssertHint(XElement template)
    {
        var hint = Part(template, "ContentControl", "WaterCoElement");
        Assert.Equal("{Binding WaterContent, RelativeSource={RelativeSource TemplatedParent}}", (string)hint.Attribute("Content"));
        Assert.Equal("{Binding WaterForeground, RelativeSource={RelativeSource TemplatedParent}}", (string)hint.Attribute("Foreground"));
    }

    [Fact]
    public void WaterTextBoxTemplateHasHintAndTextHost()
    {
        var template = Template("WaterTextBox");
        AssertHint(template);
        Part(template, "ScrollViewer", "PART_ContentHost");
    }

    [Fact]
    public void WaterPasswordBoxTemplateHasHintAndPasswordBox()
    {
        var template = Template("WaterPasswordBox");
        AssertHint(template);
        Part(template, "PasswordBox", "ContentElement");
    }
}
