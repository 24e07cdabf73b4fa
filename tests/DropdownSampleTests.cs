/*
 * Drives the dropdown sample scene: clicking with no selection shows an error; after setting both
 * dropdowns, it shows their two values.
 */
using Xunit;
using static Play;

public class DropdownSampleTests
{
    [Fact]
    public void ClickShowsBothValuesOrAsksForASelection()
    {
        Load("dropdown_sample");
        Run("click button");
        Assert.Equal("Error: Please make a selection", Text("text"));
        Run("set dropdown_without_placeholder 2", "set dropdown_with_placeholder 1", "click button");
        Assert.Equal("Selected values:\n2 - 1", Text("text"));
    }
}
