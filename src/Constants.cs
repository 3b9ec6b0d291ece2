/// <summary>
/// Global sound switch read through isSoundOn; static, so tests share it.
/// </summary>
public class Constants {

	public static bool soundOn = true;//sound setting

	public static bool isSoundOn(){
		return soundOn;
	}
}
