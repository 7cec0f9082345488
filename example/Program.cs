// The host's part, as PlayMaker does it: enter a state holding NguiClockCountdown on an owner
// with a UILabel, then run frames until the action finishes.
using System;
using System.Globalization;
using System.Threading;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

GameObject owner = new GameObject("Clock");
UILabel label = owner.AddComponent<UILabel>();
NguiClockCountdown countdown = new NguiClockCountdown();
countdown.Reset();
countdown.time = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 3f;
countdown.finishEvent = new FsmEvent("FINISHED");

Fsm fsm = new Fsm { Owner = owner };
fsm.Start(countdown);
while (!countdown.Finished)
{
	Thread.Sleep(500);
	Time.deltaTime = 0.5f;
	fsm.Update();
	Console.WriteLine(label.text);
}
Console.WriteLine("event: " + fsm.LastEvent?.Name);
