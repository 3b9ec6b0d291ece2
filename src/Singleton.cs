public class Singleton<T> where T : class, new() {

	private static T instance;

	/// <summary>
	/// One instance per T for the process, kept across Engine.Load.
	/// </summary>
	public static T Instance => instance ??= new T();//made on first use
}
