using UnityEngine;
using Xunit;

// The helicopter models' scripts: rotors spin; guns flash, sound and fire while the helicopters
// face the player.
public class HeliModelTests : Play {
	static GameObject Heli (params string[] children) {
		var heli = new GameObject("Heli", typeof(AudioSource));
		Make("BackFan", heli.transform);
		Make("TopFan", heli.transform);
		var gun = Make("Gun", heli.transform);
		foreach (string child in children) Make(child, gun.transform);
		return heli;
	}

	[Fact]
	public void TheMachineGunFlashShowsWhileFacingThePlayer () {
		GameObject flash = null;
		Scene(() => {
			var heli = Heli("muzzleFlash").AddComponent<HeliMainWingSpinMachineGun>();
			heli.backFan = heli.transform.Find("BackFan").gameObject;
			heli.topfan = heli.transform.Find("TopFan").gameObject;
			heli.heliMuzzelFlash = flash = heli.transform.Find("Gun/muzzleFlash").gameObject;
			flash.SetActive(false);
		});
		HeliInstantiate.isRotateTowardsPlayer = true;
		Seconds(1);
		Assert.True(flash.activeSelf);
		HeliInstantiate.isRotateTowardsPlayer = false;
		Seconds(0.2f);
		Assert.False(flash.activeSelf);
	}
}
