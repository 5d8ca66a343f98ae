// Each script, frame by frame through the example's Scene.
using Xunit;

public class SceneTests {
    [Fact]
    public void TheDay() {
        // Each test builds its own Scene, whose constructor empties the shared object list.
        var s = new Scene();
        Assert.Contains("light 0.52 (0.67, 0.64, 0.45) fog (0.61, 0.59, 0.42) 815.12", s.Frame(10, 0, 0, 0, 0, 0));
        Assert.Contains("light 1.00 (1.00, 1.00, 1.00) fog (0.63, 0.68, 0.66) 1000.00", s.Frame(80, 0, 0, 0, 0, 0));
        Assert.Contains("light 0.00 (0.00, 0.00, 0.00) fog (0.00, 0.00, 0.00) 100.00", s.Frame(180, 0, 0, 0, 0, 0));
    }

    [Fact]
    public void TheHero() {
        var s = new Scene();
        // One second at Horizontal -1 moves the hero 1.6 units along -x, matching the reported
        // speed of 1.60 per second.
        Assert.Contains("(-1.60, 0.00, 0.00) facing (-1.00, 0.00, 0.00) speed 1.60 crate (0.00,", s.Frame(1, -1, 0, 0, 0, 0));
        // With shift held, the crate ends up with x 1.60, so it has been pushed along +x from its
        // start at x 0.
        Assert.Contains("(0.00, 0.00, 1.60) facing (0.71, 0.00, 0.71) speed 2.00 crate (1.60,", s.Frame(0.4f, 1, 1, 0, 0, 1));
        // Idle frames: no dance after 2.9 idle seconds, but one more 0.2 s frame (3.1 s in all)
        // triggers it.
        Assert.DoesNotContain("dance", s.Frame(2.9f, 0, 0, 0, 0, 0));
        Assert.Contains("dance", s.Frame(0.2f, 0, 0, 0, 0, 0));
        Assert.Contains("hero (0.00,", s.Frame(1.1f, 1, 0, 0, 0, 0));
        Assert.Contains("hero (1.60,", s.Frame(1, 1, 0, 0, 0, 0));
    }

    [Fact]
    public void TheLookAround() {
        var s = new Scene();
        // Frame time is 0, so only the mouse axes change, and the eye moves by exactly those
        // values.
        Assert.EndsWith("eye (0.50, -0.25, 0.00)", s.Frame(0, 0, 0, 0.5f, -0.25f, 0));
        Assert.EndsWith("eye (1.00, -0.25, 0.00)", s.Frame(0, 0, 0, 2, 0, 0));
    }
}
