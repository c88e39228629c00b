using UnityEngine;

/// <summary>
/// The plane's weapons. GameUI reads the one at CurrentWeapon in WeaponLists.
/// </summary>
public class WeaponController : MonoBehaviour
{
	public Weapon[] WeaponLists;
	public int CurrentWeapon;
}

public class Weapon
{
	public int Ammo;
	public float ReloadingProcess;
	public bool InfinityAmmo;
}
