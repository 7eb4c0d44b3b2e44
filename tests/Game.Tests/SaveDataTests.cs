using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveDataTests
{
    [Fact]
    public void mySerializerSavesAndLoadsPlayerData()
    {
        TestWorld.reset();
        PlayerDataV1 player = new PlayerDataV1();
        player.arcadeHighScore = 87;
        player.playerName = "Kedar";
        MySerializer.Save<PlayerDataV1>("PlayerData.dat", player);

        PlayerDataV1 loaded = MySerializer.Load<PlayerDataV1>("PlayerData.dat");

        Assert.Equal(87, loaded.arcadeHighScore);
        Assert.Equal("Kedar", loaded.playerName);
        Assert.Null(MySerializer.Load<PlayerDataV1>("missing.dat"));
    }
}
