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
}
