/// <summary>
/// Shared references filled in by components' Awake, reached through Singleton.
/// </summary>
public class RefController {

	public GamePlay gamePlay_ref;
	public PickUpsController pickUpsController_ref;
	public CarControllerV2 carControllerV2_ref;
}
