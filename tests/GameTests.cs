using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// SampleScene as the start builds it, run frame by frame. The engine and the scripts keep static
/// state, so the tests stay in this one class, which xunit runs one test at a time.
/// </summary>
public class GameTests
{
    // A quarter second adds up exactly, so the times the scripts truncate are known.
    const float Step = 0.25f;

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            SceneManager.Frame(Step);
        }
    }

    /// <summary>Loads SampleScene with no keys down and runs its first frame.</summary>
    static AsteroidScript[] Play()
    {
        foreach (string axis in new[] { "Horizontal", "Vertical", "Fire1", "Cancel" })
        {
            Input.SetAxis(axis, 0);
        }
        SampleScene.Open();
        Frames(1);
        return Object.FindObjectsOfType<AsteroidScript>();
    }

    /// <summary>Holds the key's axis at its full value for one frame, as the start does.</summary>
    static void Press(string axis)
    {
        Input.SetAxis(axis, 1);
        Frames(1);
        Input.SetAxis(axis, 0);
    }

    /// <summary>Puts the asteroid there and stops it.</summary>
    static void Pin(AsteroidScript asteroid, float x, float y)
    {
        asteroid.transform.position = new Vector3(x, y, 0);
        asteroid.invaderXSpeed = 0;
        asteroid.invaderYSpeed = 0;
    }

    /// <summary>Parks the asteroids below the left corner, inside the wrap margin and clear of the ship.</summary>
    static AsteroidScript[] PlayWithAsteroidsParked()
    {
        AsteroidScript[] asteroids = Play();
        foreach (AsteroidScript asteroid in asteroids)
        {
            Pin(asteroid, -9.5f, -6.5f);
        }
        return asteroids;
    }

    [Fact]
    public void SceneStartsWithFourAsteroidsFromTheEdges()
    {
        AsteroidScript[] asteroids = Play();

        Assert.Equal(4, asteroids.Length);
        Assert.InRange(asteroids[0].transform.position.y, 5.2f, 6.8f);
        Assert.InRange(asteroids[1].transform.position.x, -8.8f, -7.2f);
        Assert.InRange(asteroids[2].transform.position.y, -4.8f, -3.2f);
        Assert.InRange(asteroids[3].transform.position.x, 7.2f, 8.8f);
        Assert.StartsWith("SCORE = 0 | COOLDOWN = 0 | ship (0.0, 0.0) | 4 asteroids | 0 abilities", SampleScene.Status());
    }

    [Fact]
    public void ShipFliesAndStopsAtTheEdges()
    {
        PlayWithAsteroidsParked();
        Transform ship = GameObject.Find("Ship").transform;

        // Sixteen frames at full axis cover 20 units, more than any crossing.
        foreach ((string axis, float value, float edge) in new[] { ("Horizontal", 1f, 8f), ("Horizontal", -1f, -8f), ("Vertical", 1f, 5f), ("Vertical", -1f, -5f) })
        {
            Input.SetAxis(axis, value);
            Frames(16);
            Input.SetAxis(axis, 0);
            Assert.Equal(edge, axis == "Horizontal" ? ship.position.x : ship.position.y);
        }
    }

    [Fact]
    public void AsteroidsDriftAndWrapAround()
    {
        AsteroidScript[] asteroids = Play();
        foreach (AsteroidScript asteroid in asteroids)
        {
            foreach (float speed in new[] { asteroid.invaderXSpeed, asteroid.invaderYSpeed })
            {
                Assert.Equal(System.MathF.Round(speed), speed);
                Assert.InRange(speed, -3, 2);
            }
            Assert.InRange(asteroid.transform.localScale.x, 0.3f, 0.6f);
            Pin(asteroid, -9.5f, -6.5f);
        }

        // Out past the top it comes back at bottom - 1; out past any other edge, at top + 1.
        foreach ((float x, float y, float back) in new[] { (0f, 8f, -6f), (0f, -8f, 6f), (11f, 0f, 6f), (-11f, 0f, 6f) })
        {
            Pin(asteroids[0], x, y);
            Frames(1);
            Assert.Equal(back, asteroids[0].transform.position.y);
        }
    }

    [Fact]
    public void AbilityFiresOncePerCooldown()
    {
        PlayWithAsteroidsParked();
        Press("Fire1");
        AbilityScript[] abilities = Object.FindObjectsOfType<AbilityScript>();
        Assert.Single(abilities);
        Assert.Equal("Ability", abilities[0].tag);
        Assert.Equal(GameObject.Find("Ship").transform.position, abilities[0].transform.position);
        Frames(1);
        Assert.Contains("COOLDOWN = 5", SampleScene.Status());

        Frames(8);
        Assert.Contains("COOLDOWN = 3 | ship (0.0, 0.0) | 4 asteroids | 0 abilities", SampleScene.Status());
        Press("Fire1");
        Assert.Empty(Object.FindObjectsOfType<AbilityScript>());

        Frames(10);
        Press("Fire1");
        Assert.Single(Object.FindObjectsOfType<AbilityScript>());
    }

    [Fact]
    public void AbilityKnocksAnAsteroidAwayForABonusPoint()
    {
        AsteroidScript[] asteroids = PlayWithAsteroidsParked();
        Press("Fire1");
        // Within the ability's reach, out of the ship's.
        Pin(asteroids[0], 1.2f, 0);
        Frames(1);
        Assert.Equal(6f, asteroids[0].transform.position.y);

        Pin(asteroids[0], -9.5f, -6.5f);
        Frames(10);
        // The text is from the frame at 2.75 s: two whole seconds and the bonus.
        Assert.StartsWith("SCORE = 3 |", SampleScene.Status());
    }

    [Fact]
    public void ScoreCountsWholeSecondsSurvived()
    {
        PlayWithAsteroidsParked();
        Frames(15);
        // The text is from the frame at 3.75 s.
        Assert.StartsWith("SCORE = 3 |", SampleScene.Status());
    }

    [Fact]
    public void AsteroidOnTheShipEndsTheGame()
    {
        AsteroidScript[] asteroids = PlayWithAsteroidsParked();
        Frames(8);
        Pin(asteroids[0], 0, 0);
        Frames(1);
        Assert.Null(GameObject.Find("Ship"));
        Assert.DoesNotContain(asteroids[0], Object.FindObjectsOfType<AsteroidScript>());

        Frames(1);
        string over = SampleScene.Status();
        Assert.StartsWith("SCORE = 2 | COOLDOWN = 0 | GAME OVER | no ship | 3 asteroids", over);
        Frames(8);
        Assert.Equal(over, SampleScene.Status());
    }

    [Fact]
    public void CancelAfterGameOverStartsAgain()
    {
        AsteroidScript[] asteroids = PlayWithAsteroidsParked();
        Frames(8);
        Pin(asteroids[0], 0, 0);
        Frames(2);
        Press("Cancel");
        Frames(2);
        Assert.StartsWith("SCORE = 0 | COOLDOWN = 0 | ship (0.0, 0.0) | 4 asteroids", SampleScene.Status());
    }
}
