using System;
using UnityEngine;
using UnityEngine.UI;

// The start: the scene and its first frame, then a frame for each line of standard input, which
// names an object to tap, says `pause` or `resume`, or is empty. After each frame every Text that
// is shown is printed, as the screen would show it.
var root = Scene.Build();
Frame();
for (string line; (line = Console.ReadLine()) != null;) {
    if (line == "pause" || line == "resume") {
        Host.Pause(line == "pause");
    } else if (line != "") {
        var button = GameObject.Find(line)?.GetComponent<Button>();
        if (button != null) {
            Host.Tap(button);
        } else {
            Console.WriteLine("nothing to tap: " + line);
        }
    }
    Frame();
}

void Frame()
{
    Host.Frame();
    foreach (var text in root.transform.GetComponentsInChildren<Text>(false)) {
        Console.WriteLine("[" + text.gameObject.name + "] " + text.text);
    }
}
