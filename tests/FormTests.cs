using Borland.Vcl.Controls;
using Xunit;

public class FormTests
{
    [Fact]
    public void DialogComesFromItsLayoutShowsModallyAndClosesWithOk()
    {
        Ui.Start();
        var form = mscrcomment.Unit.scrComment;
        bool focused = false;
        Ui.When(form, f =>
        {
            focused = Equals(f.ActiveControl, f.Comment);
            f.Comment.Text = "typed";
            f.BitBtn1.PerformClick();
        });
        int result = Ui.Run(() => form.ShowModal());
        Assert.Equal(Unit.mrOk, result);
        Assert.True(focused);
        Assert.Equal("typed", Ui.Run(() => form.Comment.Text));
    }
}
