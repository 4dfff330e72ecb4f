// Stand-in for Unity's Android bridge (UnityEngine.dll): a Java class is found by its class name among the
// stand-ins of stubs/Java.cs, and its methods and static fields are called by name with the given arguments.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal object obj;
		internal Type type;

		internal AndroidJavaObject(object obj) { this.obj = obj; type = obj.GetType(); }

		public AndroidJavaObject(string className, params object[] args) {
			type = typeof(AndroidJavaObject).Assembly.GetType(className) ?? throw new NotSupportedException("no Java class " + className);
			if (!(this is AndroidJavaClass)) obj = Activator.CreateInstance(type, Java(args));
		}

		public void Call(string methodName, params object[] args) => Do<object>(obj, methodName, args);
		public T Call<T>(string methodName, params object[] args) => Do<T>(obj, methodName, args);

		// A Java object goes as itself; a proxy goes as the listener that calls back through Invoke.
		static object[] Java(object[] args) => args.Select(a => a is AndroidJavaObject o ? o.obj : a).ToArray();

		/// <summary>
		/// Overloads are picked by name and argument count only, unlike Unity, which matches the
		/// Java signature from the argument types.
		/// </summary>
		internal T Do<T>(object target, string methodName, object[] args) =>
			Wrap<T>(type.GetMethods().First(m => m.Name == methodName && m.IsStatic == (target == null) && m.GetParameters().Length == args.Length)
				.Invoke(target, Java(args)));

		internal static T Wrap<T>(object value) => value != null && typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public void CallStatic(string methodName, params object[] args) => Do<object>(null, methodName, args);
		public T CallStatic<T>(string methodName, params object[] args) => Do<T>(null, methodName, args);
		public T GetStatic<T>(string fieldName) => Wrap<T>(type.GetField(fieldName).GetValue(null));
	}

	public class AndroidJavaProxy
	{
		public readonly string javaInterface;
		public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }

		/// The Java side calls the listener's method of that name, private or public.
		public virtual AndroidJavaObject Invoke(string methodName, object[] args) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
			return null;
		}
	}
}
