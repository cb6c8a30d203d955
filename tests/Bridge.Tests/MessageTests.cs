/*
 * Checks that each of the fourteen message-box overloads the core can call passes on only the
 * parts it carries. Each case shows a box through the core, answers it, then compares the caption,
 * icon, details, help topic, button texts and returned result against the letters in carries.
 */
using System;
using PelvoTor.Core;
using PelvoTor.Gui;
using Xunit;

public class MessageTests
{
    // Each framework overload with what it carries: c caption, b buttons, i icon, d details, t button texts.
    [Theory]
    [InlineData(0, "c"), InlineData(1, "cd"), InlineData(2, "bd"), InlineData(3, "id"), InlineData(4, "bid"),
     InlineData(5, "cbd"), InlineData(6, "cid"), InlineData(7, "cbid"), InlineData(8, "cbt"), InlineData(9, "cit"),
     InlineData(10, "cbit"), InlineData(11, "cbtd"), InlineData(12, "citd"), InlineData(13, "cbitd")]
    public void EachShowMessageOverloadShowsWhatItCarries(int overload, string carries)
    {
        // Reading Viewer.Main creates the main window and joins it to the bridge on first use
        // only; later reads return the same window.
        GC.KeepAlive(Viewer.Main);
        int answer = 0;
        // Only overloads carrying buttons show YesNoCancel, so index 2 answers Cancel there. The
        // others show a single OK button, which index 0 answers.
        var seen = Viewer.Answer(carries.Contains("b") ? 2 : 0, () => answer = NativeCore.ShowMessage(overload, "msg", "cap", (int)DialogButtons.YesNoCancel, (int)NWMessageBox.Icon.Warning, "det", overload == 0 ? null : "topic", "one", "two", "three"));
        NWMessageBox box = seen.Item1;
        Assert.Equal("msg", box.Message);
        Assert.Equal(carries.Contains("c") ? "cap" : "", box.Text);
        Assert.Equal(carries.Contains("i") ? NWMessageBox.Icon.Warning : NWMessageBox.Icon.None, box.MessageIcon);
        Assert.Equal(carries.Contains("d") ? "det" : "", box.Details);
        // Overload 0 is handed a null topic, and the box reports it as an empty string.
        Assert.Equal(overload == 0 ? "" : "topic", box.HelpTopic);
        Assert.Equal(carries.Contains("b") ? 3 : 1, seen.Item2.Length);
        Assert.Equal(carries.Contains("t") ? "one" : carries.Contains("b") ? "Yes" : "OK", seen.Item2[0]);
        Assert.Equal(carries.Contains("b") ? "Cancel" : "OK", ((IFramework.IDialogResult)answer).ToString());
    }
}
