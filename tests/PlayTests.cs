/*
 * Plays single interactions of the game scripts in an empty scene. The headset buttons come from
 * Headset, the gaze from a RaycastInteraccion_script at the origin looking along +z, and gaze
 * targets are boxes at Ahead, five units down that ray. Many scripts share public static flags,
 * such as Brilla, PuedeAbrir and MirarCamara_script.distance, which the tests set before acting
 * and read afterwards. A typical test builds its targets, adds the eyes, steps a frame so the gaze
 * meets them, then presses the left headset button through Press.
 */
using UnityEngine;
using Xunit;

public class PlayTests : EngineTest
{
	static readonly Vector3 Ahead = new Vector3(0, 0, 5);

	static GameObject Go(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	// Gives the object a box collider at a place.
	static GameObject Solid(GameObject go, Vector3 at, bool trigger = false, float size = 1)
	{
		go.transform.position = at;
		Collider c = go.AddComponent<Collider>();
		c.isTrigger = trigger;
		c.size = Vector3.one * size;
		return go;
	}

	// A gaze target: a box ahead of the eyes, drawn with a material.
	static void Item(Component c)
	{
		Solid(c.gameObject, Ahead).AddComponent<Renderer>().material = new Material();
	}

	// The gaze caster at the origin, looking along +z.
	static RaycastInteraccion_script Eyes()
	{
		return Build<RaycastInteraccion_script>("Ojos", r => r.raycastObject = r.transform);
	}

	// The headset and the player, whose camera has the given yaw and whose camera rig turns by 30 degrees more.
	static PlayerC_script Player(float yaw = 0)
	{
		Headset();
		Transform cam = Go("Camara").transform, rig = Go("Padre").transform;
		cam.localEulerAngles = new Vector3(0, yaw, 0);
		rig.localEulerAngles = new Vector3(0, 30, 0);
		return Build<PlayerC_script>("Player", p => {
			p.tag = "Player";
			p.gameObject.AddComponent<CharacterController>();
			p.gameObject.AddComponent<AudioSource>();
			p.cameraGameObject = cam;
			p.PadreCameraGameObject = rig;
			p.AndarMadera = new AudioClip();
		});
	}

	[Fact]
	public void TheStickWalksThePlayerWhereTheCameraLooksOntoTheWoodenFloor()
	{
		// Camera yaw 60 plus the rig's 30 gives 90 degrees, so forward stick input moves along +x.
		// After 60 frames x is expected between 1.4 and 1.5 with z near 0, and the wooden-floor
		// trigger at x = 2 selects AndarMadera at volume 0.3.
		PlayerC_script player = Player(60);
		Solid(Go("SueloMadera"), new Vector3(2, 0, 0), true);
		EngineHost.SetAxis("Vertical", 1);
		EngineHost.Frames(60);
		Assert.InRange(player.transform.position.x, 1.4f, 1.5f);
		Assert.InRange(player.transform.position.z, -0.05f, 0.05f);
		Assert.Same(player.AndarMadera, player.audio.clip);
		Assert.Equal(0.3f, player.audio.volume);
		Assert.True(player.audio.isPlaying);
	}

	[Fact]
	public void TheRightHeadsetButtonWalksWhileHeldAndTheLeftDoesNot()
	{
		PlayerC_script player = Player();
		// Joystick1Button1 is the right headset button. autowalk follows it frame by frame, while
		// holding the left one (Button0) starts nothing.
		EngineHost.SetKey(KeyCode.Joystick1Button1, true);
		EngineHost.Frame();
		Assert.Equal(1, player.autowalk);
		Assert.True(player.audio.isPlaying);
		EngineHost.SetKey(KeyCode.Joystick1Button1, false);
		EngineHost.Frame();
		Assert.Equal(0, player.autowalk);
		Assert.False(player.audio.isPlaying);
		EngineHost.SetKey(KeyCode.Joystick1Button0, true);
		EngineHost.Frame();
		Assert.Equal(0, player.autowalk);
		Assert.False(player.audio.isPlaying);
	}

	[Fact]
	public void StandingStillWithTheStickCentredKeepsTheFootstepsQuiet()
	{
		PlayerC_script player = Player();
		// Fire2 alone starts the footsteps. Once it is released they stop and stay off for the
		// next 30 frames with the stick at 0.
		EngineHost.SetButton("Fire2", true);
		EngineHost.Frames(5);
		Assert.True(player.audio.isPlaying);
		EngineHost.SetButton("Fire2", false);
		EngineHost.Frame();
		Assert.False(player.audio.isPlaying);
		EngineHost.Frames(30);
		Assert.False(player.audio.isPlaying);
	}

	[Fact]
	public void AGazedKeyGlowsAndAPressUnlocksTheBasementDoorOrLatchesTheTomb()
	{
		Headset();
		GameObject door = Go("PuertaSotano", false), msg = Go("Mensaje"), icon = Go("Icono"), tryIt = Go("Intentar");
		Interaccion_script key = Build<Interaccion_script>("Casa_Interaccion_Llave_Sotano", k => {
			Item(k);
			k.PuertaSotano = door;
			k.Mensaje = msg;
			k.Icono = icon;
			k.Intentar = tryIt;
			k.Sonido = Go("Sonido");
			k.MatNormal = new Material();
			k.MatBrillo = new Material { color = Color.red };
		});
		// Two frames after the eyes exist, the key at Ahead must be lit (Brilla) and openable
		// (PuedeAbrir).
		RaycastInteraccion_script eyes = Eyes();
		EngineHost.Frames(2);
		Assert.True(RaycastInteraccion_script.Brilla && RaycastInteraccion_script.PuedeAbrir);
		Assert.InRange(key.renderer.material.color.g, 0.1f, 0.9f);
		Press(KeyCode.Joystick1Button0);
		Assert.True(RaycastInteraccion_script.Desbloquea);
		Assert.True(door.activeSelf);
		Assert.False(msg.activeSelf || icon.activeSelf || tryIt.activeSelf || key.gameObject.activeSelf);

		// A yaw of 90 turns the ray from +z to +x, towards the tombstone at x = 5. The key is then
		// no longer lit, and a press latches MoverTumba3.
		MirarCamara_script.distance = 1;
		eyes.transform.rotation = Quaternion.Euler(0, 90, 0);
		Solid(Go("Cementerio_Lapida3"), new Vector3(5, 0, 0));
		EngineHost.Frame();
		Assert.True(RaycastInteraccion_script.BrillaTumba3);
		Assert.False(RaycastInteraccion_script.Brilla);
		Press(KeyCode.Joystick1Button0);
		Assert.True(RaycastInteraccion_script.MoverTumba3);
	}

	[Fact]
	public void PressingTheLitPictureLoadsLevel4After200Frames()
	{
		Headset();
		MirarCamara_script.distance = 9;
		Build<InteraccionCuadro_script>("Casa_Sotano_Retrato", c => {
			Item(c);
			c.MatNormal = c.MatBrillo = new Material();
		});
		Eyes();
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button0);
		// Nothing has loaded 195 frames after the press, and level 4 has loaded by frame 203.
		EngineHost.Frames(195);
		Assert.Equal(-1, Application.loadedLevel);
		EngineHost.Frames(8);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void FixingTheFusesPullsTheLeverPutsOutTheSparkAndUnlightsTheRoom()
	{
		Headset();
		Animation lever = Go("Palanca").AddComponent<Animation>();
		GameObject spark = Go("Chispa"), cable = Go("CableNuevo", false), walls = Go("Estructura"), table = Go("Mesa"), sound = Go("Sonido");
		walls.AddComponent<Renderer>();
		table.AddComponent<Renderer>();
		sound.AddComponent<AudioSource>();
		Material unlit = new Material();
		Build<InteraccionPlomos_script>("Casa_Sotano_Fusibles_CablesRoto", p => {
			Item(p);
			p.gameObject.AddComponent<AudioSource>();
			p.MatNormal = p.MatBrillo = new Material();
			p.TextoGUI = Go("Texto");
			p.IconoCable = Go("Icono");
			p.Palanca = lever.gameObject;
			p.Chispa = spark;
			p.CableNuevo = cable;
			p.Sonido = p.Sonido1 = sound;
			p.Estructura = walls;
			p.Cubos = p.Cajas = p.Mesa = p.Ventanas = p.Maderas = table;
			p.EstructuraUnlit = p.CubosUnlit = p.CajasUnlit = p.MesaUnlit = p.VentanasUnlit = p.MaderasUnlit = unlit;
		});
		Eyes();
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button0);
		Assert.Equal("Palanca", lever.clip);
		Assert.False(spark.activeSelf);
		Assert.True(cable.activeSelf);
		// The walls must now use the very unlit Material object assigned above.
		Assert.Same(unlit, walls.renderer.sharedMaterial);
	}

	[Fact]
	public void TheLeversLatchedFlagsPullEachLeverOnce()
	{
		Headset();
		// The three latches are set true before the lever scripts exist, with no gaze or press.
		// After 60 frames each lever should have acted once: the spikes' clip is set, no
		// BajaPinchos is still pending and a single Trampilla_Abrir is queued.
		RaycastInteraccion_script.GirarSierra = RaycastInteraccion_script.AbrirTrampilla = InteractuarPoder_script.PuedeInteractuar = true;
		GameObject spikes = Go("Pinchos"), trapdoor = Go("Trampa"), foot = Go("Pie");
		spikes.AddComponent<Animation>();
		trapdoor.AddComponent<Animation>();
		foot.AddComponent<Renderer>();
		Sierra_script saw = Build<Sierra_script>("Sierra", s => {
			Item(s);
			s.gameObject.AddComponent<Animation>();
			s.IconoSierra = Go("Icono");
			s.Pinchos = spikes;
			s.PararPinchos = Solid(Go("Parar"), Vector3.zero);
			s.Pie = foot;
		});
		Build<TrampillaArana_script>("Trampilla", t => {
			Item(t);
			t.gameObject.AddComponent<Animation>();
			t.IconoSierra = Go("Icono");
			t.Trampa = trapdoor;
			t.Cerrar = Go("Cerrar", false);
			t.Jugador = Go("Jugador");
		});
		EngineHost.Frames(60);
		InteractuarPoder_script.PuedeInteractuar = false;
		Assert.Equal("Pincho_MeteSAbajo", spikes.animation.clip);
		Assert.False(saw.IsInvoking("BajaPinchos"));
		Assert.Equal(new[] { "Trampilla_Abrir" }, trapdoor.animation.queue);
	}

	[Fact]
	public void LookingAtValerieShowsTheIconAndOnlyAPressForgivesHer()
	{
		Headset();
		GameObject icon = Go("Icono", false);
		Build<PerdonarValerie_script>("Perdonar", p => p.Icono = icon);
		// A box named _Valerie at Ahead is what the gaze meets. The icon shows within 3 frames,
		// but loading waits for the press.
		Solid(Go("_Valerie"), Ahead);
		Eyes();
		EngineHost.Frames(3);
		Assert.True(icon.activeSelf);
		Assert.Equal(-1, Application.loadedLevel);
		Press(KeyCode.Joystick1Button0);
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void APressInTheFrontZoneOpensTheDoorAndWalkingAwayClosesIt()
	{
		Headset();
		// Trigger zones of size 2 sit in front of the door (z = -2) and behind it (z = 2), and the
		// door's own trigger of size 6 is at the origin. The player starts in the front zone.
		GameObject front = Solid(Go("Delante"), new Vector3(0, 0, -2), true, 2), back = Solid(Go("Detras"), new Vector3(0, 0, 2), true, 2);
		front.AddComponent<PuertaDelante_script>();
		back.AddComponent<PuertaDetras_script>();
		Animation door = Build<Puerta_AnimacionPuerta_script>("Puerta", d => {
			Solid(d.gameObject, Vector3.zero, true, 6).AddComponent<Animation>();
			d.PuertaDelante = front;
			d.PuertaDetras = back;
		}).animation;
		GameObject player = Solid(Go("Player"), new Vector3(0, 0, -2));
		player.tag = "Player";
		// With PuedeAbrir false and no eyes yet, a press leaves the door's clip null.
		RaycastInteraccion_script.PuedeAbrir = false;
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button0);
		Assert.Null(door.clip);
		Eyes();
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button0);
		Assert.Equal("PuertaAbril", door.clip);
		Assert.True(Puerta_AnimacionPuerta_script.AbiertoDelante);
		// Moving to z = -20 leaves the zones, which plays the closing clip and clears
		// AbiertoDelante. Coming back lets a new press open the door again.
		player.transform.position = new Vector3(0, 0, -20);
		EngineHost.Frame();
		Assert.Equal("PuertaCerral", door.clip);
		Assert.False(Puerta_AnimacionPuerta_script.AbiertoDelante);
		player.transform.position = new Vector3(0, 0, -2);
		EngineHost.Frame();
		Press(KeyCode.Joystick1Button0);
		Assert.Equal("PuertaAbril", door.clip);
	}
}
