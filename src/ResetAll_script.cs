/*
 * Resets a long list of static flags and counters belonging to the game's scripts to their
 * starting values. It does this from Update, so the values are rewritten every frame while this
 * component is enabled. Static fields keep their values across scene loads, so this is what puts
 * them back to a fresh-game state. Any script that sets one of these flags while this component
 * runs has it overwritten on the same or the next frame, depending on script execution order.
 */
using UnityEngine;

public class ResetAll_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		AnimJack_script.Anda = false;
		AnimJack_script.Cerca = 0.5f;
		AranaHospital_script.Arana = false;
		CambiarMaterial_script.UnaVez = false;
		CerrarTrampilla_script.Trampa = false;
		// The photo-piece counter is a float set back to 0, while its four UnaVezText flags start
		// out true rather than false.
		CogerTrozoFoto_script.CogerTrozo = 0f;
		CogerTrozoFoto_script.UnaVezText1 = true;
		CogerTrozoFoto_script.UnaVezText2 = true;
		CogerTrozoFoto_script.UnaVezText3 = true;
		CogerTrozoFoto_script.UnaVezText4 = true;
		Cuadro_script.SoloUno = true;
		Cuadro_script1.SoloUno = true;
		Cuadro_script2.SoloUno = true;
		Cuadro_script3.SoloUno = true;
		Expediente_script.SoloUno = true;
		Help_DarPista.DebeSalir = false;
		Help_DarPista1.DebeSalir = false;
		InteraccionCuadro_script.AgarrarCuadro = false;
		InteraccionCuadro_script1.AgarrarCuadro = false;
		InteraccionBaul_script.Terminar = false;
		InteraccionPeluche_script.AgarrarOso = false;
		InteractuarPoder_script.PuedeInteractuar = false;
		InteractuarExpediente_script.AgarrarExpediente = false;
		MuereArana_script.SaltarArana = false;
		Puerta_AnimacionPuerta_script.AbiertoDelante = false;
		Puerta_AnimacionPuerta_script.AbiertoDetras = false;
		QuitarInteraccion_script.Quita = false;
		// Of RaycastInteraccion_script's aim flags, only Brilla and BrillaCuadro are cleared here;
		// that script's own Update rewrites the other Brilla flags whenever its raycast hits
		// something.
		RaycastInteraccion_script.Brilla = false;
		RaycastInteraccion_script.BrillaCuadro = false;
		RaycastInteraccion_script.PuedeAbrir = false;
		RaycastInteraccion_script.MirarCuadro = false;
		RaycastInteraccion_script.Desbloquea = false;
		RaycastInteraccion_script.DesbloqueaSalaProfes = false;
		// RaycastInteraccion_script.Start does not clear DejarBaul, so this line is what returns
		// it to false.
		RaycastInteraccion_script.DejarBaul = false;
		RaycastInteraccion_script.ConsiguesCelo = false;
		RaycastInteraccion_script.MirarExpediente = false;
		RaycastInteraccion_script.GirarSierra = false;
		RaycastInteraccion_script.ArreglarCables = false;
		RaycastInteraccion_script.CogerAlambre = false;
		RaycastInteraccion_script.AbrirEscritorioPersiana = false;
		RaycastInteraccion_script.CuadroPersiana = false;
		RaycastInteraccion_script.CogerTrozoFoto1 = false;
		RaycastInteraccion_script.CogerTrozoFoto2 = false;
		RaycastInteraccion_script.CogerTrozoFoto3 = false;
		RaycastInteraccion_script.CogerTrozoFoto4 = false;
		RaycastInteraccion_script.MoverTumba1 = false;
		RaycastInteraccion_script.MoverTumba2 = false;
		RaycastInteraccion_script.MoverTumba3 = false;
		RaycastInteraccion_script.MoverTumba4 = false;
		RaycastInteraccion_script.MoverTumba5 = false;
		RaycastInteraccion_script.MoverTumba6 = false;
		RaycastInteraccion_script.CogerCollar = false;
		RaycastInteraccion_script.CogerManibela = false;
		RaycastInteraccion_script.AbrirTrampilla = false;
		RaycastInteraccion_script.CogerPeluche = false;
		RaycastInteraccion_script.CogerReloj = false;
		RaycastInteraccion_script.RepararTuberia = false;
		RaycastInteraccion_script.CogerCubo = false;
		RaycastInteraccion_script.ApagarFuego = false;
		RaycastInteraccion_script.MirarDiario = false;
		RaycastInteraccion_script.PerdonarValerie = false;
		RaycastInteraccion_script.CogerLlaveHospital = false;
		SacarseCuadro_script.Empieza = false;
		Tumba1_script.Interactuar1 = false;
		Tumba2_script.Interactuar2 = false;
		Tumba3_script.Interactuar3 = false;
		Tumba4_script.Interactuar4 = false;
		Tumba5_script.Interactuar5 = false;
		Tumba6_script.Interactuar6 = false;
		ValerieColegio_script.Moverse = false;
		ValerieComedor_script.ValerieComedorEmpezar = false;
		ValerieDespacho_script.Avanza = false;
		ValerieSotano_script.ValerieSotanoEmpezar = false;
		InteraccionDiario_script.Cogido = false;
	}
}
