using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keys must match the Spanish text exactly, including accents, punctuation, spaces next to {n} and
/// {n} itself. A text that differs in any way is shown in Spanish even on an English device. A
/// repeated key makes the initializer throw on first use of the class, and every later use throws
/// as well.
/// </summary>
public static class MVRTranslations
{
	// English texts by Spanish key; "{n}" marks a line break
	private static Dictionary<string, string> english = new Dictionary<string, string>()
	{
		// billing and restore messages
		{ "Procesando...", "Processing..." },
		{ "¡Juego completo desbloqueado!", "Full game unlocked!" },
		{ "Compra cancelada por el usuario.", "Purchase cancelled by the user." },
		{ "Error en la compra.", "The purchase failed." },
		{ "No se pudo restaurar la compra.", "The purchase could not be restored." },
		{ "La compra necesita ser aprobada por un adulto.", "The purchase needs to be approved by an adult." },
		{ "El juego ha sido reemblosado.", "The game has been refunded." },
		{ "Comprobando versión de pago...", "Checking paid version..." },
		{ "Restaurando compras in-app...", "Restoring in-app purchases..." },
		{ "Comprobando compras in-app...", "Checking in-app purchases..." },
		{ "¡Contenido completo desbloqueado!", "Full content unlocked!" },
		{ "¡Juego completo desbloqueado!{n}Toca para continuar.", "Full game unlocked!{n}Tap to continue." },
		{ "El juego ha sido reemblosado.{n}Toca para continuar.", "The game has been refunded.{n}Tap to continue." },
		{ "Error al conectar con el servicio.{n}Comprueba la conexión a Internet.", "Could not connect to the service.{n}Check your Internet connection." },
		// menu
		{ "JUEGO NUEVO", "NEW GAME" },
		{ "CONTINUAR", "CONTINUE" },
		{ "CREDITOS", "CREDITS" },
		{ "VOLVER", "BACK" },
		{ "COMPRAR", "BUY" },
		{ "RESTAURAR", "RESTORE" },
		{ "HISTORIA COMPLETA", "FULL STORY" },
		{ "INGENIOSOS PUZZLES", "CLEVER PUZZLES" },
		{ "NUEVOS ESCENARIOS", "NEW LOCATIONS" },
		{ "Zona extra GRATIS", "FREE extra zone" },
		{ "Conectando...", "Connecting..." },
		{ "¡Zona EXTRA desbloqueada!", "EXTRA zone unlocked!" },
		{ "Pulsa cualquier boton", "Press any button" },
		{ "Introduce el móvil en tus gafas{n}de realidad virtual para jugar", "Put your phone in your{n}virtual reality headset to play" },
		// end of the free and extra zones
		{ "Final de la zona FREE{n}{n}" +
			"Puedes desbloquear una zona extra{n}" +
			"registrándote como usuario. Para hacerlo selecciona{n}" +
			"'Zona EXTRA gratis' en el menú principal{n}{n}" +
			"Toca para continuar.",
			"End of the FREE zone{n}{n}" +
			"You can unlock an extra zone{n}" +
			"by registering as a user. To do so, select{n}" +
			"'FREE extra zone' in the main menu{n}{n}" +
			"Tap to continue." },
		{ "Final de la zona EXTRA{n}{n}" +
			"Para desbloquear todo el contenido{n} " +
			"del juego pulsa sobre el botón {n}" +
			"COMPRAR en el menú principal:{n}{n}" +
			"Sigue el rastro de Valerie por el colegio, {n}" +
			"adéntrate en el hospital abandonado y descubre {n}" +
			"los secretos que guardan las tumbas del cementerio.{n}{n}" +
			"¿Serás capaz de descubrir el misterio tras la maldición?{n}{n}" +
			"-- Pulsa cualquier botón para continuar.",
			"End of the EXTRA zone{n}{n}" +
			"To unlock all the content{n} " +
			"of the game press the {n}" +
			"BUY button in the main menu:{n}{n}" +
			"Follow Valerie's trail through the school, {n}" +
			"enter the abandoned hospital and uncover {n}" +
			"the secrets hidden in the graves of the cemetery.{n}{n}" +
			"Will you solve the mystery behind the curse?{n}{n}" +
			"-- Press any button to continue." },
		// hints
		{ "Tengo que encontrar la llave...{n}No puede estar lejos.", "I have to find the key...{n}It can't be far." },
		{ "Tengo que encontrar la llave...", "I have to find the key..." },
		{ "Tengo que memorizar el patron{n}si quiero ir al otro lado.", "I have to memorize the pattern{n}if I want to reach the other side." },
		{ "Primero tengo que{n}reparar los fusibles.", "First I have to{n}fix the fuses." },
		{ "Necesito algo para abrir esto...{n}Quiza en el sotano...", "I need something to open this...{n}Maybe in the basement..." },
		{ "Este suelo se ve raro...", "This floor looks strange..." },
		{ "Tiene que haber salas que{n}aun no he explorado.", "There must be rooms{n}I haven't explored yet." },
		{ "Parece un trozo de una foto.{n}Estoy seguro que hay tres mas.", "It looks like a piece of a photo.{n}I'm sure there are three more." },
		{ "Necesito dos trozos mas.", "I need two more pieces." },
		{ "Uno mas...", "One more..." },
		{ "He oido algo en recepcion.", "I heard something at the reception." },
		{ "¿Porque solo una lampara se enciende?{n}Quiza me esta mostrando el camino.", "Why does only one lamp light up?{n}Maybe it is showing me the way." },
		{ "Quiza hay una pared falsa por aqui.", "Maybe there is a false wall around here." },
		{ "Estoy seguro que he oido{n}algo en el jardin.", "I'm sure I heard{n}something in the garden." },
		{ "Hay algo escrito{n}en el arbol grande{n}Tengo que hacer algo{n}en el orden indicado.", "There is something written{n}on the big tree{n}I have to do something{n}in the order shown." },
		{ "Necesito algo para {n}apagar el fuego.{n}Puedo usar agua{n}del WC de abajo.", "I need something to {n}put out the fire.{n}I could use water{n}from the toilet downstairs." },
		{ "Asi que...¿No es malvada?{n}Ella quiere los objectos{n}especiales de su familia...", "So... she isn't evil?{n}She wants the special{n}objects of her family..." }
	};
	
	// text of the key in the device language: Spanish keys as they are, the English table
	// for any other language, the key itself when the table has no entry
	public static string GetText(string key)
	{
		// A null key throws in either branch, so callers must pass a text.
		string text = key;
		// Only Spanish keeps the key; every other language, Catalan and Basque included, gets
		// English. For example, on an English device "Uno mas..." gives "One more...".
		if (Application.systemLanguage != SystemLanguage.Spanish && english.ContainsKey(key))
			text = english[key];
		// Markers are replaced after the lookup, so keys keep their {n}. No English text is a key,
		// so translating an already translated text leaves it unchanged.
		return text.Replace("{n}", "\n");
	}
	
	// translate the GUIText of the child called childName
	public static void SetTextInChildGUI(GameObject go, string childName)
	{
		// Find looks under go's transform by name. With no such child, no GUIText or no text on
		// it, nothing changes.
		Transform child = go.transform.Find(childName);
		if (child == null)
			return;
		GUIText gui = child.gameObject.GetComponent<GUIText>();
		if (gui == null || gui.text == null)
			return;
		// The current text is used as the key, so the GUIText must still hold its Spanish text.
		gui.text = GetText(gui.text);
	}
}
