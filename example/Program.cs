// The start: plays Unity's and PlayMaker's part for one scene (one GameObject, one Fsm whose active state
// holds one action), driven by the lines read from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using HutongGames.PlayMaker;
using UnityEngine;

var go = new GameObject();
var fsm = new Fsm(go);
// Find takes the first match by simple name, so a type in the actions' assembly is found ahead of
// a stub type of the same name.
var types = typeof(SetAppFramerate).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).ToList();
// Non-public and static members are included so that Member can reach private fields and static
// methods as well as public ones.
const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

// Enums parse by member name; all else goes through ChangeType with the invariant culture, so
// "0.5" reads as a half whatever the machine's locale. Bad text throws, and the loop's catch
// prints it.
object Convert(string text, Type type) => type.IsEnum ? Enum.Parse(type, text) : System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

Type Find(string name) => types.FirstOrDefault(t => t.Name == name) ?? throw new ArgumentException("unknown: " + name);

// A PlayMaker variable's Value, or the plain member itself.
void Set(object target, MemberInfo member, string text)
{
	// A member that is neither field nor property fails this cast and ends the line with an error.
	var type = member is FieldInfo field ? field.FieldType : ((PropertyInfo)member).PropertyType;
	object value;
	if (type.Namespace == "HutongGames.PlayMaker")
	{
		// For a PlayMaker variable type, a fresh variable is made and the text goes into its
		// Value. For example, "appFPS=30" gives an FsmInt whose Value is 30.
		value = Activator.CreateInstance(type);
		var valueField = type.GetField("Value");
		valueField.SetValue(value, Convert(text, valueField.FieldType));
	}
	else
		value = Convert(text, type);
	if (member is FieldInfo f) f.SetValue(target, value); else ((PropertyInfo)member).SetValue(target, value);
}

// The first member of that name of any kind is used, so only one overload of a method is
// reachable.
MemberInfo Member(Type type, string name) => type.GetMember(name, Members).FirstOrDefault() ?? throw new ArgumentException("unknown: " + type.Name + "." + name);

string line;
while ((line = Console.ReadLine()) != null)
{
	// Repeated spaces give no empty words, and blank lines are skipped.
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	try
	{
		// One frame runs in this order: the active action's update, then each component's Update,
		// then EndFrame. EndFrame clears released keys, so GetKeyUp answers true for a key only
		// during the frame after its release.
		if (words[0] == "frame")
		{
			fsm.Frame();
			go.SendMessage("Update");
			Input.EndFrame();
		}
		else if (words[0] == "global")
		{
			// The value is tried as bool, then int, then float. For example, "x=3" sets an FsmInt
			// and "x=3.5" an FsmFloat; asking for a different type under the same name replaces
			// the stored variable.
			var pair = words[1].Split('=');
			if (bool.TryParse(pair[1], out var flag)) FsmVariables.GlobalVariables.GetFsmBool(pair[0]).Value = flag;
			else if (int.TryParse(pair[1], out var number)) FsmVariables.GlobalVariables.GetFsmInt(pair[0]).Value = number;
			else FsmVariables.GlobalVariables.GetFsmFloat(pair[0]).Value = float.Parse(pair[1], CultureInfo.InvariantCulture);
		}
		else if (words[0].Contains('='))
		{
			var pair = words[0].Split('=');
			var path = pair[0].Split('.');
			var type = Find(path[0]);
			// Component members are set on the GameObject's instance of that type, and members of
			// other types on a null target, as statics.
			var target = typeof(MonoBehaviour).IsAssignableFrom(type) ? go.GetComponent(type) : null;
			Set(target, Member(type, path[1]), pair[1]);
		}
		else if (words[0].Contains('.'))
		{
			var path = words[0].Split('.');
			var type = Find(path[0]);
			var method = (MethodInfo)Member(type, path[1]);
			// Each parameter takes the next word in order; too few words throws.
			var values = method.GetParameters().Select((p, i) => Convert(words[i + 1], p.ParameterType)).ToArray();
			if (!typeof(MonoBehaviour).IsAssignableFrom(type))
				method.Invoke(null, values);
			else
			{
				if (go.GetComponent(type) == null)
					go.AddComponent(type);
				// Components are added on demand, which runs Awake and Start. The call then goes
				// by SendMessage, so every component with that method receives it, and only the
				// first argument is passed.
				go.SendMessage(path[1], values.FirstOrDefault());
			}
		}
		else
		{
			var type = Find(words[0]);
			if (typeof(MonoBehaviour).IsAssignableFrom(type))
			{
				go.AddComponent(type);
				continue;
			}
			// The previous action exits first, so its OnExit runs, for example detaching
			// tk2dUIItem handlers, before the new one enters. Words after the name are applied
			// after these defaults and so overwrite them.
			fsm.Exit();
			var action = (FsmStateAction)Activator.CreateInstance(type);
			action.Reset();
			// As PlayMaker's editor does: each FsmEvent is named after its field, each variable exists.
			foreach (var field in type.GetFields().Where(f => f.FieldType.Namespace == "HutongGames.PlayMaker"))
				field.SetValue(action, field.FieldType == typeof(FsmEvent) ? new FsmEvent(field.Name) : Activator.CreateInstance(field.FieldType));
			foreach (var pair in words.Skip(1).Select(w => w.Split('=')))
				Set(action, Member(type, pair[0]), pair[1]);
			fsm.Enter(action);
		}
	}
	catch (Exception e)
	{
		// Reflection wraps exceptions thrown inside invoked code, so the inner message is the one
		// that explains the failure; the loop then goes on to the next line.
		Console.WriteLine((e.InnerException ?? e).Message);
	}
}
