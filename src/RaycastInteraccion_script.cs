using UnityEngine;

/// <summary>
/// Shared gaze and puzzle state for the whole game. Each Brilla flag is true while the view ray's
/// first hit is one named object; each action flag latches true on a button press and is read by
/// other scripts.
/// </summary>
public class RaycastInteraccion_script : MonoBehaviour {
	public static bool BrillaCuadro;
	public static bool BrillaPuertaProfes;
	public static bool Brilla = false;
	public static bool BrillaCelo;
	public static bool BrillaExpediente;
	public static bool BrillaSierra;
	public static bool BrillaCables;
	public static bool BrillaAlambre;
	public static bool BrillaEscritorioPersiana;
	public static bool BrillaCuadroPersiana;
	public static bool BrillaTrozoFoto1;
	public static bool BrillaTrozoFoto2;
	public static bool BrillaTrozoFoto3;
	public static bool BrillaTrozoFoto4;
	public static bool BrillaCollar;
	public static bool BrillaTrampilla;
	public static bool BrillaReloj;
	public static bool BrillaTumba1;
	public static bool BrillaTumba2;
	public static bool BrillaTumba3;
	public static bool BrillaTumba4;
	public static bool BrillaTumba5;
	public static bool BrillaTumba6;
	public static bool BrillaManibela;
	public static bool BrillaPeluche;
	public static bool BrillaTuberias;
	public static bool BrillaCubo;
	public static bool BrillaPuerta;
	public static bool BrillaDiario;
	public static bool BrillaValerie;
	public static bool BrillaLlaveHospital;
	public static bool BrillaBaul;

	/// <summary>
	/// True whenever the ray hits any collider within 100 units, whatever its name.
	/// </summary>
	public static bool PuedeAbrir;

	public Material MatNormal;
	public Material MatBrillo;

	public GameObject PuertaSotano;
	public Transform raycastObject;


	//Si esto es true desbloquea las demás puertas
	public static bool Desbloquea;
	//Si esto es true desbloquea la sala de profes
	public static bool DesbloqueaSalaProfes;
	//El cuadro es visto
	public static bool MirarCuadro;
	//El celo es visto
	public static bool ConsiguesCelo;
	//El expediente es visto
	public static bool MirarExpediente;
	//La sierra es girada y bajan las púas para cortar las colas
	public static bool GirarSierra;
	//Al mirarse los cables se dereten
	public static bool ArreglarCables;
	//Cogiendolo la sierra ya puede girarse
	public static bool CogerAlambre;
	//Abrir la persiana y echar el celo
	public static bool AbrirEscritorioPersiana;
	public static bool CuadroPersiana;
	//Cojiendolos todos se termina el mapa
	public static bool CogerTrozoFoto1;
	public static bool CogerTrozoFoto2;
	public static bool CogerTrozoFoto3;
	public static bool CogerTrozoFoto4;
	//Mover una lapida detectando las otras lapidas
	public static bool MoverTumba1;
	public static bool MoverTumba2;
	public static bool MoverTumba3;
	public static bool MoverTumba4;
	public static bool MoverTumba5;
	public static bool MoverTumba6;
	//Coger el collar y aparecer el peluche o moverse las lapidas
	public static bool CogerCollar;
	//Cogiendosela y mirando a la trampilla se puede hacer el agujero 
	public static bool CogerManibela;
	//Mirando con la manivela se abre la trampilla para sortear el trasto
	public static bool AbrirTrampilla;
	//Si se mira el peluche este desaparece
	public static bool CogerPeluche;
	//Si se recoge el reloj aparede una grieta en la pared que si se mira se destruye
	public static bool CogerReloj;
	// Si se mira la tuberia y se cojen los materiales el agua se para y no hay arana
	public static bool RepararTuberia;
	//Cogerlo y usarlo en el fuego contra la puerta para abrirla
	public static bool CogerCubo;
	//Cogerlo y poner el fuego en el cubo, lanzar el cubo a la puerta
	public static bool ApagarFuego;
	//Al quedarlo mirando se termina el juego.
	public static bool MirarDiario;
	//Perdonando a valerie y teniendo los diarios acabas el juego
	public static bool PerdonarValerie;
	//Cogiendo la llave se termina el mapa
	public static bool CogerLlaveHospital;
	//Al llenarlo de recuerdos se termina el juego
	public static bool DejarBaul;

	/// <summary>
	/// Clears the action flags each time this component starts, so a reloaded scene begins with no
	/// puzzle progress. DejarBaul is not cleared here.
	/// </summary>
	void Start(){
		Brilla = false;
		BrillaCuadro = false;
		PuedeAbrir = false;
		MirarCuadro = false;
		//Si esto es true desbloquea las demás puertas
		Desbloquea = false;
		DesbloqueaSalaProfes = false;
		//El cuadro es visto
		MirarCuadro = false;
		//El celo es visto
		ConsiguesCelo = false;
		//El expediente es visto
		MirarExpediente = false;
		//La sierra es girada y bajan las púas para cortar las colas
		GirarSierra = false;
		//Al mirarse los cables se dereten
		ArreglarCables = false;
		//Cogiendolo la sierra ya puede girarse
		CogerAlambre = false;
		//Abrir la persiana y echar el celo
		AbrirEscritorioPersiana = false;
		CuadroPersiana = false;
		//Cojiendolos todos se termina el mapa
		CogerTrozoFoto1 = false;
		CogerTrozoFoto2 = false;
		CogerTrozoFoto3 = false;
		CogerTrozoFoto4 = false;
		//Mover una lapida detectando las otras lapidas
		MoverTumba1 = false;
		MoverTumba2 = false;
		MoverTumba3 = false;
		MoverTumba4 = false;
		MoverTumba5 = false;
		MoverTumba6 = false;
		//Coger el collar y aparecer el peluche o moverse las lapidas
		CogerCollar = false;
		//Cogiendosela y mirando a la trampilla se puede hacer el agujero 
		CogerManibela = false;
		//Mirando con la manivela se abre la trampilla para sortear el trasto
		AbrirTrampilla = false;
		//Si se mira el peluche este desaparece
		CogerPeluche = false;
		//Si se recoge el reloj aparede una grieta en la pared que si se mira se destruye
		CogerReloj = false;
		// Si se mira la tuberia y se cojen los materiales el agua se para y no hay arana
		RepararTuberia = false;
		//Cogerlo y usarlo en el fuego contra la puerta para abrirla
		CogerCubo = false;
		//Cogerlo y poner el fuego en el cubo, lanzar el cubo a la puerta
		ApagarFuego = false;
		//Al quedarlo mirando se termina el juego.
		MirarDiario = false;
		//Perdonando a valerie y teniendo los diarios acabas el juego
		PerdonarValerie = false;
		//Cogiendo la llave se termina el mapa
		CogerLlaveHospital = false;
		// The VR left button and the Fire1 input both call OnLeftPressed, so one interaction path
		// serves both inputs.
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}

	void Update () {
		if (Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}

		RaycastHit hit;
		// Physics.Raycast below is given a maximum distance of 100, so the length of this
		// direction vector does not limit the ray.
		Ray ray = new Ray(raycastObject.position, transform.forward * 100);
		Debug.DrawRay(raycastObject.position, transform.forward * 100, Color.red);
		// Every block repeats the same raycast, so all of them see the same first hit. At most one
		// Brilla flag matching a distinct name is true per frame. When nothing is hit, Brilla is
		// cleared and the other flags keep their values from the previous frame.
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Interaccion_Llave_Sotano") {
				Brilla = true;
			} else {
				Brilla = false;
			}
		} else {
			Brilla = false;
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "_Valerie") {
				BrillaValerie = true;
			} else {
				BrillaValerie = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Sotano_Retrato") {
				BrillaCuadro = true;
			} else {
				BrillaCuadro = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Hospital_Interaccion_Llave") {
				BrillaLlaveHospital = true;
			} else {
				BrillaLlaveHospital = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			// The same object name also drives BrillaSierra further down, so the lever highlights
			// both flags at once.
			if (hit.collider.gameObject.name == "Casa_Parking_Palanca") {
				BrillaTrampilla = true;
			} else {
				BrillaTrampilla = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Colegio_Interaccion_Llave") {
				BrillaPuertaProfes = true;
			} else {
				BrillaPuertaProfes = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Colegio_Interaccion_Celo") {
				BrillaCelo = true;
			} else {
				BrillaCelo = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "HabitacionNina_Baul") {
				BrillaBaul = true;
			} else {
				BrillaBaul = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Hospital_Interaccion_Reloj") {
				BrillaReloj = true;
			} else {
				BrillaReloj = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_BanoAbajo_Manibela") {
				BrillaManibela = true;
			} else {
				BrillaManibela = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Colegio_Interaccion_Expediente") {
				BrillaExpediente = true;
			} else {
				BrillaExpediente = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Sotano_Fusibles_CablesRoto") {
				BrillaCables = true;
			} else {
				BrillaCables = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Interaccion_Alambre") {
				BrillaAlambre = true;
			} else {
				BrillaAlambre = false;
			}
		}
		// Checks the same name as BrillaTrampilla, so a single press on this lever sets both
		// GirarSierra and AbrirTrampilla.
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Parking_Palanca") {
				BrillaSierra = true;
			} else {
				BrillaSierra = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Interaccion_MueblePersiana") {
				BrillaEscritorioPersiana = true;
			} else {
				BrillaEscritorioPersiana = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Colegio_Interaccion_Collar") {
				BrillaCollar = true;
			} else {
				BrillaCollar = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Hospital_TrozoFoto_1") {
				BrillaTrozoFoto1 = true;
			} else {
				BrillaTrozoFoto1 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Hospital_TrozoFoto_2") {
				BrillaTrozoFoto2 = true;
			} else {
				BrillaTrozoFoto2 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Hospital_TrozoFoto_3") {
				BrillaTrozoFoto3 = true;
			} else {
				BrillaTrozoFoto3 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Hospital_TrozoFoto_4") {
				BrillaTrozoFoto4 = true;
			} else {
				BrillaTrozoFoto4 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Despacho_Retrato") {
				BrillaCuadroPersiana = true;
			} else {
				BrillaCuadroPersiana = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Cementerio_Lapida1") {
				BrillaTumba1 = true;
			} else {
				BrillaTumba1 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Cementerio_Lapida2") {
				BrillaTumba2 = true;
			} else {
				BrillaTumba2 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Cementerio_Lapida3") {
				BrillaTumba3 = true;
			} else {
				BrillaTumba3 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Cementerio_Lapida4") {
				BrillaTumba4 = true;
			} else {
				BrillaTumba4 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Cementerio_Lapida5") {
				BrillaTumba5 = true;
			} else {
				BrillaTumba5 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Cementerio_Lapida6") {
				BrillaTumba6 = true;
			} else {
				BrillaTumba6 = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Cementerio_Peluche") {
				BrillaPeluche = true;
			} else {
				BrillaPeluche = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_BanoAbajo_Tuberias_pack") {
				BrillaTuberias = true;
			} else {
				BrillaTuberias = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "Casa_Interaccion_Cubo") {
				BrillaCubo = true;
			} else {
				BrillaCubo = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			// The fire sprite stands in as the target for the door, so the door flag follows the
			// fire object's name.
			if (hit.collider.gameObject.name == "Fire_sprites_0") {
				BrillaPuerta = true;
			} else {
				BrillaPuerta = false;
			}
		}
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.gameObject.name == "General_LibroAbierto1") {
				BrillaDiario = true;
			} else {
				BrillaDiario = false;
			}
		}
	// Runs last and uses the same ray, so PuedeAbrir agrees with this frame's hit.
	if (Physics.Raycast(ray, out hit, 100)) {
		PuedeAbrir = true;
	} else {
		PuedeAbrir = false;
	}
}

/// <summary>
/// Turns the current gaze into latched action flags. Flags are only ever set to true here, so a
/// second press changes nothing and clearing is left to Start or ResetAll_script.
/// </summary>
void OnLeftPressed() {
	// This is the only action with no distance check, so the basement key can be used from up to
	// the 100-unit ray range.
	if (Brilla == true) {
		Desbloquea = true;
	}
	// Every other action requires MirarCamara_script.distance to be under 2 units. For example, at
	// 1.9 the press counts and at 2.0 it does not.
	if (BrillaCuadro == true && MirarCamara_script.distance < 2) {
		MirarCuadro = true;
	}
	
	if (BrillaPuertaProfes == true && MirarCamara_script.distance < 2) {
		DesbloqueaSalaProfes = true;
	}
	
	if (BrillaCelo == true && MirarCamara_script.distance < 2) {
		ConsiguesCelo = true;
	}
	if (BrillaExpediente == true && MirarCamara_script.distance < 2) {
		MirarExpediente = true;
	}
	if (BrillaSierra == true && MirarCamara_script.distance < 2) {
		GirarSierra = true;
	}
	if (BrillaCables == true && MirarCamara_script.distance < 2) {
		ArreglarCables = true;
	}
	if (BrillaEscritorioPersiana == true && MirarCamara_script.distance < 2) {
		AbrirEscritorioPersiana = true;
	}
	if (BrillaReloj == true && MirarCamara_script.distance < 2) {
		CogerReloj = true;
	}
	if (BrillaTumba1 == true && MirarCamara_script.distance < 2) {
		MoverTumba1 = true;
	}
	if (BrillaTumba2 == true && MirarCamara_script.distance < 2) {
		MoverTumba2 = true;
	}
	if (BrillaTumba3 == true && MirarCamara_script.distance < 2) {
		MoverTumba3 = true;
	}
	if (BrillaTumba4 == true && MirarCamara_script.distance < 2) {
		MoverTumba4 = true;
	}
	if (BrillaTumba5 == true && MirarCamara_script.distance < 2) {
		MoverTumba5 = true;
	}
	if (BrillaTumba6 == true && MirarCamara_script.distance < 2) {
		MoverTumba6 = true;
	}
	if (BrillaManibela == true && MirarCamara_script.distance < 2) {
		CogerManibela = true;
	}
	if (BrillaPeluche == true && MirarCamara_script.distance < 2) {
		CogerPeluche = true;
	}
	if (BrillaCuadroPersiana == true && MirarCamara_script.distance < 2) {
		CuadroPersiana = true;
	}
	if (BrillaBaul == true && MirarCamara_script.distance < 2) {
		DejarBaul = true;
	}
	if (BrillaTrozoFoto1 == true && MirarCamara_script.distance < 2) {
		CogerTrozoFoto1 = true;
	}
	if (BrillaTrozoFoto2 == true && MirarCamara_script.distance < 2) {
		CogerTrozoFoto2 = true;
	}
	if (BrillaTrozoFoto3 == true && MirarCamara_script.distance < 2) {
		CogerTrozoFoto3 = true;
	}
	if (BrillaTrozoFoto4 == true && MirarCamara_script.distance < 2) {
		CogerTrozoFoto4 = true;
	}
	if (BrillaCollar == true && MirarCamara_script.distance < 2) {
		CogerCollar = true;
	}
	if (BrillaAlambre == true && MirarCamara_script.distance < 2) {
		CogerAlambre = true;
	}
	if (BrillaTrampilla == true && MirarCamara_script.distance < 2) {
		AbrirTrampilla = true;
	}
	if (BrillaTuberias == true && MirarCamara_script.distance < 2) {
		RepararTuberia = true;
	}
	if (BrillaCubo == true && MirarCamara_script.distance < 2) {
		CogerCubo = true;
	}
	if (BrillaPuerta == true && MirarCamara_script.distance < 2) {
		ApagarFuego = true;
	}
	if (BrillaDiario == true && MirarCamara_script.distance < 2) {
		MirarDiario = true;
	}
	if (BrillaValerie == true && MirarCamara_script.distance < 2) {
		PerdonarValerie = true;
	}
	if (BrillaLlaveHospital == true && MirarCamara_script.distance < 2) {
		CogerLlaveHospital = true;
	}
}
}
