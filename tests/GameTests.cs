using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Game;
using Game.Functions;
using msg;
using ProtoBuf;
using TanksMP;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void BillboardCopiesTheCameraRotation()
    {
        // Camera.main is static, so this sets it for every test in the process.
        Camera.main = new GameObject("Camera").AddComponent<Camera>();
        Camera.main.transform.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
        var board = new GameObject("Board");
        board.AddComponent<FaceToCamera>();
        board.SendMessage("Update");
        Assert.Equal(Camera.main.transform.rotation, board.transform.rotation);
    }

    [Fact]
    public void ShopSendsOneBatchPerSend()
    {
        // Port 0 takes a free port. The frames are read by hand to check the layout that Net.Send
        // writes.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Net.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        // Connect returns once the listener's backlog holds the connection, so accepting
        // afterwards on the same thread doesn't block.
        var reader = new BinaryReader(listener.AcceptTcpClient().GetStream());
        var sender = new GameObject("Shop").AddComponent<MSG_Send>();
        void Send(int id, params string[] values) { sender._msgID = id; sender._params = values; sender._send = true; sender.FixedUpdate(); }
        T Next<T>(int id)
        {
            int length = reader.ReadInt32();
            Assert.Equal(id, reader.ReadInt32());
            return Serializer.Deserialize<T>(new MemoryStream(reader.ReadBytes(length)));
        }

        Send(3041, "7", "2");
        sender.FixedUpdate(); // _send is cleared, so this sends nothing
        Send(3003, "5", "2");
        Send(3003, "5", "2", "3");
        // Frames arrive in send order over one stream, so both open-box frames come before the buy
        // frames.
        for (int i = 0; i < 2; i++) Assert.Equal(7, Next<CSShopOpenBox>(3041).boxIndex);
        foreach (int currency in new[] { 1, 1, 2, 2, 2 })
        {
            var goods = Next<CSShopBuyCommonGoods>(3003);
            Assert.Equal((5, currency), (goods.goodsId, goods.currencyType));
        }
    }

    [Fact]
    public void LeftTimesDecodeInOrder()
    {
        // Field 1 twice: {sn 1, leftTime 30} and {sn 2, leftTime 0}.
        var body = new byte[] { 0x0A, 4, 0x08, 1, 0x10, 30, 0x0A, 4, 0x08, 2, 0x10, 0 };
        var leftTimes = Serializer.Deserialize<SCCommonGoodHitLeftTime>(new MemoryStream(body)).leftTimes;
        Assert.Equal(new[] { (1, 30), (2, 0) }, leftTimes.Select(hit => (hit.sn, hit.leftTime)));
        // An empty body decodes to an empty list, not null.
        Assert.Empty(Serializer.Deserialize<SCCommonGoodHitLeftTime>(new MemoryStream()).leftTimes);
    }

    [Fact]
    public void BindPutsTheSkinsSummonIntoTheCostsSlot()
    {
        // Skin 1 decides which ability each bind puts in the slot.
        var player = new GameObject("Player").AddComponent<Player>();
        player.skinID = 1;
        var unit = new GameObject("Summoned").AddComponent<GameUnitBase>();
        IOAddtionalAbilityIManager.CheckBindAddtionalAbility(101, player, unit);
        Assert.Equal(201, player.abilityManager.GetAbilityComboBySlotId(10001).currentAbility.ID);
        Assert.Equal(TriggerType.None, unit.Get_TriggerType());

        IOAddtionalAbilityIManager.CheckBindAddtionalAbility(102, player, unit);
        var combo = player.abilityManager.GetAbilityComboBySlotId(10002);
        Assert.Equal(203, combo.currentAbility.ID);
        Assert.Same(player, combo.owner);
        Assert.Equal(TriggerType.Hit, unit.Get_TriggerType());
        // Binding the same summon again leaves the existing combo object in place.
        IOAddtionalAbilityIManager.CheckBindAddtionalAbility(102, player, unit);
        Assert.Same(combo, player.abilityManager.GetAbilityComboBySlotId(10002));

        var other = new GameObject("Other").AddComponent<Player>();
        IOAddtionalAbilityIManager.CheckBindAddtionalAbility(103, other, unit);
        Assert.Null(other.abilityManager.GetAbilityComboBySlotId(10001));
        Assert.Null(other.abilityManager.GetAbilityComboBySlotId(10002));

        // Without a player's skin, the same bind gives 202 where skin 1 gave 203.
        var tank = new GameObject("Tank").AddComponent<GameUnitBase>();
        IOAddtionalAbilityIManager.CheckBindAddtionalAbility(102, tank, unit);
        Assert.Equal(202, tank.abilityManager.GetAbilityComboBySlotId(10002).currentAbility.ID);
    }

    [Fact]
    public void TriggerFiresTheCommonSlotFromTheSummoner()
    {
        var player = new GameObject("Player").AddComponent<Player>();
        // Slot 10002 must already hold a combo, since the trigger releases from it.
        player.abilityManager.AddAbility(202, 10002, player);
        var summoner = new GameObject("Summoner");
        summoner.transform.position = new Vector3(3, 0, 4);
        var log = new StringWriter();
        // Debug.Log writes to Console, so this captures TriggerRelease's line.
        Console.SetOut(log);
        bool Trigger(Collider col, TriggerType type, int summonerId = 102) =>
            IOAddtionalAbilityIManager.CheckAdditionalTigger(col, type, player, summoner, summonerId, true);

        Assert.True(Trigger(player.gameObject.AddComponent<Collider>(), TriggerType.Hit));
        // The release position is the summoner's, not the player's.
        Assert.Contains("releases ability 202 in slot 10002 at (3, 0, 4)", log.ToString());
        Assert.False(Trigger(new GameObject("Wall").AddComponent<Collider>(), TriggerType.Hit));
        // A Hit needs the player's own collider, while None fires without any collider.
        Assert.False(Trigger(null, TriggerType.Hit));
        Assert.True(Trigger(null, TriggerType.None));
        Assert.Equal(2, log.ToString().Split("releases").Length - 1);

        log.GetStringBuilder().Clear();
        // Summoner 202 releases nothing, even with None.
        Trigger(null, TriggerType.None, 202);
        Assert.Empty(log.ToString());
    }
}
