using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AssetsTests : Host
{
    [Fact]
    public void StartGameLoadsLvlOnAnyKey()
    {
        GameObject title = new GameObject("Title");
        title.AddComponent<StartGame>();
        title.SendMessage("Start");
        Frame(title);
        Assert.Equal("test", SceneManager.GetActiveScene().name);
        Frame(title, KeyCode.W);
        Assert.Equal("lvl", SceneManager.GetActiveScene().name);
    }
}
