/*
 * Drives the four dialog classes and TextWriter frame by frame, and checks the text they type and
 * the buttons they show. Board wires a board the way the scenes do, and Typed runs frames until a
 * button shows. The fields text, next and done tell Typed which objects to watch.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DialogTests : SceneTest
{
    Text text;
    Button next, done;
    Sprite[] icons = new Sprite[7];

    /// <summary>
    /// A dialog board wired as the scenes wire it: the fields share their names in all four
    /// dialog classes.
    /// </summary>
    T Board<T>(string[] statements = null) where T : MonoBehaviour, new()
    {
        GameObject board = Ui("board");
        T dialog = board.AddComponent<T>();
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i] = new Sprite("icon " + i);
        }
        // values and names pair up by index, so the two arrays must keep the same order. GetField
        // with no binding flags finds only public fields, so a field that T does not declare
        // publicly is skipped. A null value, such as statements when none are passed, leaves the
        // field as the class set it.
        object[] values = { text = Add<Text>("dialog"), next = Add<Button>("next"), done = Add<Button>("done"), board.GetComponent<Image>(), Add<Image>("icon"), icons, statements };
        string[] names = { "TutorialDialog", "NextButton", "DoneButton", "TutorialBoard", "TutorialIcon", "icons", "Statments" };
        for (int i = 0; i < names.Length; i++)
        {
            if (typeof(T).GetField(names[i]) != null && values[i] != null)
            {
                typeof(T).GetField(names[i]).SetValue(dialog, values[i]);
            }
        }
        Frames(1);
        return dialog;
    }

    /// <summary>
    /// Runs frames until the tip is typed out and a button shows.
    /// </summary>
    string Typed()
    {
        // The 1000-frame cap ends the loop if no button ever shows, so a broken dialog fails on
        // its text rather than hanging.
        for (int frame = 0; frame < 1000 && !next.gameObject.activeSelf && !done.gameObject.activeSelf; frame++)
        {
            Frames(1);
        }
        return text.text;
    }

    [Fact]
    public void TheDialogTypesEachStatementAndOffersNextThenDone()
    {
        DialogManager dialog = Board<DialogManager>(new[] { "Hello", "Go" });
        Assert.Same(icons[0], dialog.TutorialIcon.sprite);
        Assert.Equal("H", text.text);
        Frames(4);
        Assert.Equal("He", text.text);
        Assert.Equal("Hello", Typed());
        Assert.True(next.gameObject.activeSelf);
        dialog.NextTut();
        Assert.False(next.gameObject.activeSelf);
        // After NextTut the icon shown with the first statement is hidden as well.
        Assert.False(dialog.TutorialIcon.gameObject.activeSelf);
        Assert.Equal("Go", Typed());
        Assert.True(done.gameObject.activeSelf);
        dialog.DoneTut();
        Assert.False(dialog.gameObject.activeSelf);
    }

    [Fact]
    public void AGeneratedDialogIsPutUnderTheCanvasAndTypesItsStrings()
    {
        DialogManager2 template = Board<DialogManager2>(new[] { "unused" });
        template.gameObject.SetActive(false);
        DialogGenerator generator = Add<DialogGenerator>("dialog generator");
        generator.Dialog = template.GetComponent<Image>();
        generator.Canvas = Ui("canvas");
        generator.GenerateDialog(new[] { "Hi", "Bye" });

        // Instantiate keeps the name "board", so the copy is the second object of that name, after
        // the template.
        GameObject copy = Named("board")[1];
        Assert.Same(generator.Canvas.transform, copy.transform.parent);
        copy.SetActive(true);
        DialogManager2 dialog = copy.GetComponent<DialogManager2>();
        // Instantiate remaps references between the copied objects, so the copy's fields point at
        // its own text and buttons. Typed must watch those, not the template's.
        text = dialog.TutorialDialog;
        next = dialog.NextButton;
        done = dialog.DoneButton;
        Frames(1);
        Assert.Equal("Hi", Typed());
        dialog.NextTut();
        Assert.Equal("Bye", Typed());
        dialog.DoneTut();
        Assert.False(copy.activeSelf);
    }

    [Fact]
    public void TheTutorialTypesTwelveTipsWithIconsForTipsTwoToEight()
    {
        TutorialManager tutorial = Board<TutorialManager>();
        Assert.StartsWith(" Welcome", Typed());
        // Tip 0 is typed before the loop, so tips 1 to 11 make twelve tips. Tips 2 to 8 use
        // icons[0] to icons[6], which covers all seven sprites.
        for (int tip = 1; tip < 12; tip++)
        {
            Assert.False(done.gameObject.activeSelf);
            tutorial.NextTut();
            Assert.Equal(tip >= 2 && tip <= 8, tutorial.TutorialIcon.gameObject.activeSelf);
            if (tip >= 2 && tip <= 8)
            {
                Assert.Same(icons[tip - 2], tutorial.TutorialIcon.sprite);
            }
            Typed();
        }
        Assert.EndsWith("(Collect 300 Coin).", text.text);
        Assert.True(done.gameObject.activeSelf);
        tutorial.DoneTut();
        Assert.False(tutorial.gameObject.activeSelf);
    }

    [Fact]
    public void TheSecondTutorialEndsAfterTenTips()
    {
        TutorialManager2 tutorial = Board<TutorialManager2>();
        Typed();
        // Tip 0 plus tips 1 to 9 make the ten tips.
        for (int tip = 1; tip < 10; tip++)
        {
            Assert.False(done.gameObject.activeSelf);
            tutorial.NextTut();
            Typed();
        }
        Assert.EndsWith("Collect 300 Gold.", text.text);
        Assert.True(done.gameObject.activeSelf);
    }

    [Fact]
    public void TheTextWriterTypesItsTextOneLetterEveryTenthOfASecond()
    {
        GameObject label = new GameObject("label");
        // The text is set before TextWriter is added, and the first letter shows before any frame
        // has run.
        label.AddComponent<Text>().text = "Road";
        label.AddComponent<TextWriter>();
        Assert.Equal("R", label.GetComponent<Text>().text);
        Frames(7);
        Assert.Equal("Ro", label.GetComponent<Text>().text);
        Frames(30);
        Assert.Equal("Road", label.GetComponent<Text>().text);
    }
}
