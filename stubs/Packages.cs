// Plain stand-ins for NGUI, the weapon system, the car physics and the ad banner.
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; }

public class UISprite : MonoBehaviour { public string spriteName; }

public class WeaponLauncher : MonoBehaviour {
	public GameObject projectile;
	public void Shoot() => Instantiate(projectile, gameObject.transform.position, gameObject.transform.rotation);
}

public class CarControllerV2 : MonoBehaviour { public float Speed; }

public class AdBanner : MonoBehaviour {
	public bool hidden;
	void HideBanner() => hidden = true;
}
