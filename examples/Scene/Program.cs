// Plays the engine's part: builds what a scene would hold and ticks it once.
// Arguments: MSG_Send's _msgID, then its _params.
using System.Linq;
using System.Threading;
using Game.Functions;
using TanksMP;
using UnityEngine;

Net.Connect("127.0.0.1", GameServer.Start());

var camera = new GameObject("Main Camera").AddComponent<Camera>();
camera.transform.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
Camera.main = camera;
var board = new GameObject("Board");
board.AddComponent<FaceToCamera>();
board.SendMessage("Update");
Debug.Log("board rotation " + board.transform.rotation + ", camera rotation " + camera.transform.rotation);

var sender = new GameObject("Debug Shop").AddComponent<MSG_Send>();
sender._msgID = int.Parse(args[0]);
sender._params = args.Skip(1).ToArray();
sender._send = true;
sender.gameObject.SendMessage("FixedUpdate");

// The extra skill's caller: the player's ability summons a unit, and the player touches it.
var player = new GameObject("Player").AddComponent<Player>();
player.skinID = 1;
var summoned = new GameObject("Summoned").AddComponent<GameUnitBase>();
summoned.transform.position = new Vector3(3, 0, 4);
IOAddtionalAbilityIManager.CheckBindAddtionalAbility(102, player, summoned);
var collider = player.gameObject.AddComponent<Collider>();
IOAddtionalAbilityIManager.CheckAdditionalTigger(collider, summoned.Get_TriggerType(), player, summoned.gameObject, 102, true);

Thread.Sleep(500);
