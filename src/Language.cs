/*
 * Maps a text key to the display string for the currently selected language, and returns
 * string.Empty when nothing matches. Four public static flags choose the language: GetDataS tests
 * them in the fixed order EN, DE, RU, BG, takes the first one that is true, and then walks a chain
 * of exact, case-sensitive key comparisons inside that branch. The flags are global state shared
 * by every caller, so changing them affects every later lookup. Because EN starts true, it has to
 * be set to false before any other flag has an effect. Some keys return fragments with leading or
 * trailing spaces or brackets, which leave room for a value joined in between, and the help text
 * carries runs of slashes that are returned as they are.
 */
using UnityEngine;

/// <summary>
/// Has no instances. The four flags below are its only state, and GetDataS reads them on every
/// call, so the same key can give different text on two calls if a flag changes in between.
/// </summary>
public static class Language {

	/// <summary>
	/// Selects the second branch only while EN is false. Nothing here keeps the flags mutually
	/// exclusive: if several are true, the earliest in the order EN, DE, RU, BG wins. For example,
	/// DE and RU both true gives the DE text.
	/// </summary>
	public static bool DE;
	/// <summary>
	/// Consulted only when EN and DE are both false, so setting it alone while EN keeps its initial
	/// true value changes nothing.
	/// </summary>
	public static bool RU;
	/// <summary>
	/// Tested last, only when EN, DE and RU are all false. If this flag is also false, no branch
	/// runs and every key returns string.Empty.
	/// </summary>
	public static bool BG;
	/// <summary>
	/// Starts true, so with no changes every lookup returns the EN text. Because EN is tested
	/// first, it overrides whatever else is set until it is turned off.
	/// </summary>
	public static bool EN = true;

	/// <summary>
	/// Returns the text for type under the current flags. Matching uses string ==, which is ordinal
	/// and case-sensitive, so "helptitle" does not match "HelpTitle". A null type matches none of
	/// the keys and falls through to the final else, giving string.Empty, and so does any unknown
	/// key. A caller therefore cannot tell an unknown key from one whose text is empty, such as
	/// LogoTitleTxt under EN. Keys are compared one after another, so a late key such as exitData
	/// is compared against every earlier key in its branch first.
	/// </summary>
	public static string GetDataS(string type)
    {
        // Default result. It stays string.Empty when none of the four flags is true, because then
        // no branch assigns it.
        string s = string.Empty;

        // Checked before the other flags, so this branch is used whenever EN is true, whatever the
        // others hold.
        if (EN)
        { 

            // All four branches test the same keys in the same order. A new key has to be added to
            // each branch, or the branches without it return string.Empty for that key.
            if (type == "LogoTitleTxt")
            {
                // Empty under EN and DE, while RU and BG return a title for the same key. A label
                // bound to this key is blank in the first two cases.
                s = string.Empty;
            }
            else if (type == "LogoDescText")
            {
                s = "with Friends";
            }
            else if (type == "ChooseTitle")
            {
                s = "CHOOSE GAME";
            }
            else if (type == "SingleTitle")
            {
                s = "HOT SEAT";
            }
            else if (type == "MultiplayerTitle")
            {
                s = "MULTIPLAYER";
            }
            else if (type == "SingleData")
            {
                s = "PLAY AGAINST LOCAL PLAYERS OR BOTS";
            }
            else if (type == "MultiplayerData")
            {
                s = "PLAY AGAINST OTHER PLAYERS ON INTERNET";
            }

            else if (type == "mmMultiplayerTitle")
            {
                // Gives the same text as MultiplayerTitle in this branch. The keys are separate,
                // so either can be changed without touching the other.
                s = "MULTIPLAYER";

            }
            else if (type == "mmIAmReady")
            {
                s = "i'm ready...";
            }
            else if (type == "mmAreYouReady")
            {
                s = "are you ready ?";
            }
            else if (type == "mmWaitingForPlayer")
            {
                s = "waiting for player...";
            }
            else if (type == "mmSynchronizing")
            {
                s = "Synchronizing...";
            }
            else if (type == "mmFailToConnect")
            {
                s = "Failed To Connect To Server";
            }
            else if (type == "mmPlayerLeaveTheRoom")
            {
                s = "Player leaves the room";
            }
            else if (type == "mmGameWillStartAfter_1")
            {
                // Ends with a space so that an appended value stays apart from the text. With
                // mmGameWillStartAfter_2 after it and a count of 5 between them, the joined text
                // reads "Game will start after 5 s".
                s = "Game will start after ";
            }
            else if (type == "mmGameWillStartAfter_2")
            {
                // Starts with a space for the same reason. The fragment reads correctly only after
                // the _1 fragment and a number; it has no meaning on its own.
                s = " s";
            }
            else if (type == "mmWaitingOtherPlayer_1")
            {
                // Opens a bracket that mmWaitingOtherPlayer_2 closes. Joined around a count of 2,
                // the two give "Waiting for other players...(2 Ready)". All four branches keep
                // this bracket layout, so the number sits in the same place in every language.
                s = "Waiting for other players...(";
            }
            else if (type == "mmWaitingOtherPlayer_2")
            {
                s = " Ready)";

            }
            else if (type == "mmPlayer")
            {
                s = "PLAYER";
            }
            else if (type == "mmRobot")
            {
                s = "COMPUTER";
            }
            else if (type == "mmEmpty")
            {
                s = "NONE";
            }
            else if (type == "mmInternet")
            {
                s = "INTERNET";
            }
            else if (type == "mmSingleTip")
            {
                // The tip keys return a complete sentence each, with no fragment to join, unlike
                // the _1 and _2 keys above.
                s = "TIP: Press one of the four icons to choose player type.";
            }
            else if (type == "mmMultiplayerTip")
            {
                s = "TIP: Press play button, if you are ready. At least two players must be in READY mode before game began. Otherwise you are waithing for other players to join in lobby.";
            }
            else if (type == "mmBackButton")
            {
                s = "Back";

            }

            else if (type == "HelpTitle")
            {
                s = "HELP";
            }
            else if (type == "HelpData")
            {
                // The runs of slashes are plain characters in the returned text, and this method
                // neither splits nor converts them. Their form varies between sections and between
                // branches: five slashes, ten slashes, or two runs of five separated by a space.
                // Any code that treats them as separators has to handle each form.
                s = "AT THE BEGINNING OF THE GAME EACH PLAYER/COMPUTER HAS FOUR PAWNS IN STARTING POSITION AND EACH OF THESE POSITIONS HAS DIFFERENT COLOR." +
                    "/////" +
                    "EVERY PLAYER THROWS THE DICE THREE TIMES UNTIL SOMEONE GOT 6. AFTER THAT THE PLAYER IS ABLE TO MOVE HIS PAWN FROM THE STARTING POSITION OF HIS COLOR." +
                    "///// /////" +
                    "EVERY MOVE DEPENDS ON YOUR LUCK WITH THE DICE - IF YOU THREW 1 YOU GOT ONLY ONE MOVE ETC. " +
                    "/////" +
                    "THE SPECIAL THING HERE IS THAT IF YOU ROLL 6 YOU WIN AN ADDITIONAL BONUS THROWING." +
                    "//////////" +
                    "IF YOU ALREADY HAVE A PAWN OUT ,YOU CAN CHOOSE WHETHER TO ADD ANOTHER ONE IN STARTING POSITION OR TO MOVE THE ACTIVE PAWN/S." +
                    "/////" +
                    "IF A PAWN LANDS ON A PAWN OF A DIFFERENT COLOUR, THE PAWN RETURNS TO ITS STARTING POSITION." +
                    "/////" +
                    "THE WINNER IS THE PLAYER WHO SUCCESSFULLY GATHERS HIS PAWNS AT THE END OF THE BOARD.";

            }
            else if (type == "HelpVersion")
            {
                // Ends with a colon and a space, leaving room for a version value to follow. This
                // method returns only the label, so the value itself comes from elsewhere.
                s = "Version: ";

            }
            else if (type == "inGameGreenTurn")
            {
                // The turn, left-game and result keys come as one key per colour, four colours
                // each. The method has no colour parameter, so the caller picks the key that
                // matches the colour.
                s = "GREEN'S  TURN";
            }
            else if (type == "inGamePurpleTurn")
            {
                s = "PURPLE'S  TURN";
            }
            else if (type == "inGameBlueTurn")
            {
                s = "BLUE'S  TURN";
            }
            else if (type == "inGameRedTurn")
            {
                s = "RED'S  TURN";
            }
            else if (type == "inGameRollBonus")
            {
                s = "+1 Roll Bonus";
            }
            else if (type == "inGameGreenLeftGame")
            {
                s = "Green Player has Left The game";
            }
            else if (type == "inGamePurpleLeftGame")
            {
                s = "Purple Player has Left The game";
            }
            else if (type == "inGameBlueLeftGame")
            {
                s = "Blue Player has Left The game";
            }
            else if (type == "inGameRedLeftGam")
            {
                // This key is spelled inGameRedLeftGam, without the final e that the other three
                // colours' keys have, and it is spelled this way in all four branches. A caller
                // must pass it exactly like this: passing inGameRedLeftGame falls through to
                // string.Empty.
                s = "Red Player has Left The game";

            }
            else if (type == "resultGreenPlayer")
            {
                s = "GREEN PLAYER";
            }
            else if (type == "resultPurplePlayer")
            {
                s = "PURPLE PLAYER";
            }
            else if (type == "resultBluePlayer")
            {
                s = "BLUE PLAYER";
            }
            else if (type == "resultRedPlayer")
            {
                s = "RED PLAYER";
            }
            else if (type == "resultWin")
            {
                // Returned on its own. Combining it with a result*Player string into one line
                // happens outside this method.
                s = "WIN";

            }
            else if (type == "exitData")
            {
                s = "EXIT ?";
            }
            else
            {
                // Fallback for any key not listed above, including null. It returns string.Empty,
                // not the key itself and not an exception, so a missing key shows up as blank
                // text.
                s = string.Empty;
            }
        }
        else if (DE)
        {

            // Reached only when EN is false and DE is true. Keys and their order mirror the EN
            // branch, so a key added there belongs at the same position here.
            if (type == "LogoTitleTxt")
            {
                s = string.Empty;
            }
            else if (type == "LogoDescText")
            {
                s = "mit Freunden";
            }
            else if (type == "ChooseTitle")
            {
                s = "SPIEL WÄHLEN";
            }
            else if (type == "SingleTitle")
            {
                s = "EINZELSPIELER";
            }
            else if (type == "MultiplayerTitle")
            {
                s = "MEHRSPIELER";
            }
            else if (type == "SingleData")
            {
                s = "SPIELEN GEGEN ANDERE SPIELER ODER BOTS";
            }
            else if (type == "MultiplayerData")
            {
                s = "ONLINE SPIELEN GEGEN ANDERE SPIELER";
            }

            else if (type == "mmMultiplayerTitle")
            {
                // Same text as MultiplayerTitle in this branch, as in the EN branch.
                s = "MEHRSPIELER";

            }
            else if (type == "mmIAmReady")
            {
                s = "ich bin fertig...";
            }
            else if (type == "mmAreYouReady")
            {
                s = "bist du fertig?";
            }
            else if (type == "mmWaitingForPlayer")
            {
                s = "Spieler warten...";
            }
            else if (type == "mmSynchronizing")
            {
                s = "Synchronisierung...";
            }
            else if (type == "mmFailToConnect")
            {
                s = "Verbindung verloren";
            }
            else if (type == "mmPlayerLeaveTheRoom")
            {
                s = "Spieler hat den Raum verlassen";
            }
            else if (type == "mmGameWillStartAfter_1")
            {
                s = "Das Spiel startet nach ";
            }
            else if (type == "mmGameWillStartAfter_2")
            {
                // Here the fragment is a whole word after a space. With a count of 5, the joined
                // text reads "Das Spiel startet nach 5 sekunden".
                s = " sekunden";
            }
            else if (type == "mmWaitingOtherPlayer_1")
            {
                s = "Warten auf andere Spieler...(";
            }
            else if (type == "mmWaitingOtherPlayer_2")
            {
                // Closes the bracket opened by mmWaitingOtherPlayer_1, so a count of 2 placed
                // between them gives "Warten auf andere Spieler...(2 fertig)".
                s = " fertig)";

            }
            else if (type == "mmPlayer")
            {
                s = "SPIELER";
            }
            else if (type == "mmRobot")
            {
                s = "COMPUTER";
            }
            else if (type == "mmEmpty")
            {
                s = "KEINE";
            }
            else if (type == "mmInternet")
            {
                s = "INTERNET";
            }
            else if (type == "mmSingleTip")
            {
                s = "TIPP: wählen eine der Optionen, um Ihren Spieler zu wählen.";
            }
            else if (type == "mmMultiplayerTip")
            {
                s = "TIPP: Drücken Sie die Play-Taste, falls Sie bereit sind. Mindestens zwei Spieler müssen in Modus 'bereit' sein, damit das Spiel beginnen kann. Andererseits wartet man auf andere Spieler, damit sie die Lobby betreten.";
            }
            else if (type == "mmBackButton")
            {
                s = "Zurück";

            }

            else if (type == "HelpTitle")
            {
                s = "HILFE";
            }


            else if (type == "HelpData")
            {
                // Uses the same slash-run separators as the EN help text, but every separator in
                // this branch is a single run of five slashes.
                s = "Zum Anfang des Spieles hat jeder Spieler/Computer vier Bauer in Ausgangsposition und jeder von diesen hat eine verschiedene Farbe." +
                    "/////" +
                    "Jeder Spieler würfelt 3 Mal bis jemand eine sechs hat. Danach darf der Spieler seinen Bauer von der Ausgangsposition zu seiner Farbe bewegen."+
                    "/////" +
                    "Jede Bewegung ist von dem Würfeln abhängig - wenn man eine eins würfelt, darf man nur ein Mal bewegen usw."+
                    "/////" +
                    "Wenn man eine 6 gewürfelt hat, darf man noch ein mal würfeln."+
                    "/////" +
                    "Wenn man bereits einen Bauer in Spiel hat, kann man sich entscheiden, ob man einen anderen zusätzlich an der Ausgangsposition hinzufügen möchte oder den ursprünglichen Bauer bewegt."+
                    "/////" +
                    "Im Falle, dass ein Bauer auf einer anderen Farbe landet, kehrt der zu der Anfangsposition."+
                    "/////" +
                    "Der Gewinner des Spieles ist derjenige, der seine Bauer am Ende des Spielbrettes zusammenstehend hat.";
            }
            else if (type == "HelpVersion")
            {
                // Same label text as the EN branch; the version value is still left to the caller.
                s = "Version: ";

            }

            else if (type == "inGameGreenTurn")
            {
                s = "GRÜNЕ an der Reihe";
            }
            else if (type == "inGamePurpleTurn")
            {
                s = "LILA an der Reihe";
            }
            else if (type == "inGameBlueTurn")
            {
                s = "BLAUЕ an der Reihe";
            }
            else if (type == "inGameRedTurn")
            {
                s = "ROTЕ an der Reihe";
            }
            else if (type == "inGameRollBonus")
            {
                s = "+1 Bonuslauf";
            }
            else if (type == "inGameGreenLeftGame")
            {
                s = "Der grüne Spieler hat das Spiel verlassen";
            }
            else if (type == "inGamePurpleLeftGame")
            {
                s = "Der lila Spieler hat das Spiel verlassen";
            }
            else if (type == "inGameBlueLeftGame")
            {
                s = "Der blaue Spieler hat das Spiel verlassen";
            }
            else if (type == "inGameRedLeftGam")
            {
                // Matched only by the exact key inGameRedLeftGam, as in the other branches.
                s = "Der rote Spieler hat das Spiel verlassene";

            }
            else if (type == "resultGreenPlayer")
            {
                s = "GRÜNE SPIELER";
            }
            else if (type == "resultPurplePlayer")
            {
                s = "LILA SPIELER";
            }
            else if (type == "resultBluePlayer")
            {
                s = "BLAUE SPIELER";
            }
            else if (type == "resultRedPlayer")
            {
                s = "ROTE SPIELER";
            }
            else if (type == "resultWin")
            {
                s = "SIEG";

            }
            else if (type == "exitData")
            {
                s = "SPIEL VERLASSEN ?";
            }
            else
            {
                // Unknown or null keys under DE give string.Empty, the same as in the EN branch.
                s = string.Empty;
            }

        }
        else if (RU)
        {

            // Reached only when EN and DE are false and RU is true.
            if (type == "LogoTitleTxt")
            {
                // Unlike EN and DE, this branch returns a non-empty logo title, so a label bound
                // to this key shows text only in the RU and BG branches.
                s = "ЛУДО";
            }
            else if (type == "LogoDescText")
            {
                s = "с друзьями";
            }
            else if (type == "ChooseTitle")
            {
                s = "Выбрать Игру";
            }
            else if (type == "SingleTitle")
            {
                s = "СОВМЕСТНАЯ ИГРА";
            }
            else if (type == "MultiplayerTitle")
            {
                s = "МУЛЬТИПЛЕЕР";
            }
            else if (type == "SingleData")
            {
                s = "ИГРАТЬ С ИГРОКАМИ ПО БЛИЗОСТИ ИЛИ БОТАМИ";
            }
            else if (type == "MultiplayerData")
            {
                s = "ИГРАТЬ С ИГРОКАМИ В ИНТЕРНЕТЕ";
            }

            else if (type == "mmMultiplayerTitle")
            {
                s = "МУЛЬТИПЛЕЕР";

            }
            else if (type == "mmIAmReady")
            {
                s = "Я готов...";
            }
            else if (type == "mmAreYouReady")
            {
                s = "Ты готов ?";
            }
            else if (type == "mmWaitingForPlayer")
            {
                s = "Ожидаем игрока...";
            }
            else if (type == "mmSynchronizing")
            {
                s = "Синхронизируем...";
            }
            else if (type == "mmFailToConnect")
            {
                s = "Неполадки с соединением";
            }
            else if (type == "mmPlayerLeaveTheRoom")
            {
                s = "Одиному игроку нужно покинуть комнату";
            }
            else if (type == "mmGameWillStartAfter_1")
            {
                s = "Игра начнется через ";
            }
            else if (type == "mmGameWillStartAfter_2")
            {
                // Leading space keeps the number apart from the word, as in the other branches' _2
                // fragments.
                s = " секунд";
            }
            else if (type == "mmWaitingOtherPlayer_1")
            {
                s = "Ожидаем других игроков...(";
            }
            else if (type == "mmWaitingOtherPlayer_2")
            {
                s = " Готов)";

            }
            else if (type == "mmPlayer")
            {
                s = "ИГРОК";
            }
            else if (type == "mmRobot")
            {
                s = "КОМПЬЮТЕР";
            }
            else if (type == "mmEmpty")
            {
                s = "НИКОГО";
            }
            else if (type == "mmInternet")
            {
                s = "ИНТЕРНЕТ";
            }
            else if (type == "mmSingleTip")
            {
                s = "Подсказка: Нажмите на одну из четырех иконок для выбора типа игрока.";
            }
            else if (type == "mmMultiplayerTip")
            {
                s = "Подсказка: Нажмите кнопку играть,если вы готовы. Нужно готовых два игрока прежде чем игра начнется. В ином случае вам придется ждать подбора других игроков.";
            }
            else if (type == "mmBackButton")
            {
                s = "Назад";

            }

            else if (type == "HelpTitle")
            {
                s = "ПОМОЩЬ";
            }

            else if (type == "HelpData")
            {
                // Mixes five-slash and ten-slash runs between sections, so its separators differ
                // from the DE text even where the sections correspond.
                s = "В НАЧАЛЕ ИГРЫ КАЖДЫЙ ИГРОК/БОТ ИМЕЕТ В СВОЕМ ПОЛЬЗОВАНИИ ЧЕТЫРЕ ПЕШКИ В СТАРТОВОЙ ПОЗИЦИИ И КАЖДАЯ ИЗ КОТОРЫХ ИМЕЕТ СВОЙ ЦВЕТ." +
                    "/////" +
                    "КАЖДЫЙ ИГРОК БРОСАЕТ КУБИК ТРИ РАЗА ПОКА У КОГО-НИБУДЬ НЕ ВЫПАДЕТ 6. ПОСЛЕ ЭТОГО ИГРОК МОЖЕТ ПЕРЕДВИНУТЬ ПЕШКУ СО СТАРТОВОЙ ПОЗИЦИИ, ОТМЕЧЕННУЮ НУЖНЫМ ЦВЕТОМ." +
                    "//////////" +
                    "КАЖДЫЙ ХОД ЗАВИСИТ ОТ ВАШЕЙ УДАЧИ, ЕСЛИ ВАМ ВЫПАДЕТ 1- ЗНАЧИТ ВЫ СМОЖЕТЕ ПЕРЕДВИНУТЬ ПЕШКУ ТОЛЬКО НА 1 КЛЕТКУ И Т.Д. " +
                    "/////" +
                    "ВАЖНО, ЕСЛИ ВАМ ВЫПАДАЕТ 6 ВЫ ВЫИГРЫВАЕТЕ ДОПОЛНИТЕЛЬНЫЙ БРОСОК." +
                    "//////////" +
                    "ЕСЛИ ВАША ПЕШКА УЖЕ НА ИГРОВОМ ПОЛЕ, ВЫ МОЖЕТЕ ВЫБРАТЬ ЕЩЕ ОДНУ ПЕШКУ И ОНА ПОЯВИТСЯ НА СТАРТЕ ИЛИ ДВИГАТЬ УЖЕ АКТИВНЫЕ ПЕШКИ." +
                    "/////" +
                    "ЕСЛИ ВАША ПЕШКА ПОПАДАЕТ НА ПЕШКУ С ДРУГИМ ЦВЕТОМ, ТО ВАША ПЕШКА ВОЗВРАЩАЕТСЯ НА СТАРТОВУЮ ПОЗИЦИЮ."+
                    "/////" +
                    "ВЫИГРЫВАЕТ ТОТ КТО СОБЕРЕТ ВСЕ СВОИ ПЕШКИ НА КОНЦЕ ИГРОВОГО ПОЛЯ.";
            }
            else if (type == "HelpVersion")
            {
                s = "Версия: ";
            }

            else if (type == "inGameGreenTurn")
            {
                s = "ОЧЕРЕДЬ ЗЕЛЕНОГО";
            }
            else if (type == "inGamePurpleTurn")
            {
                s = "ОЧЕРЕДЬ ФИОЛЕТОВОГО";
            }
            else if (type == "inGameBlueTurn")
            {
                s = "ОЧЕРЕДЬ СИНЕГО";
            }
            else if (type == "inGameRedTurn")
            {
                s = "ОЧЕРЕДЬ КРАСНОГО";
            }
            else if (type == "inGameRollBonus")
            {
                s = "Дополнительный бросок";
            }
            else if (type == "inGameGreenLeftGame")
            {
                s = "Зеленый игрок покинул игру";
            }
            else if (type == "inGamePurpleLeftGame")
            {
                s = "Фиолетовый игрок покинул игру";
            }
            else if (type == "inGameBlueLeftGame")
            {
                s = "Синий игрок покинул игру";
            }
            else if (type == "inGameRedLeftGam")
            {
                // Reached only with the key inGameRedLeftGam, exactly as spelled.
                s = "Красный игрок покинул игру";
            }
            else if (type == "resultGreenPlayer")
            {
                s = "ЗЕЛЕНЫЙ ИГРОК";
            }
            else if (type == "resultPurplePlayer")
            {
                s = "ФИОЛЕТОВЫЙ ИГРОК";
            }
            else if (type == "resultBluePlayer")
            {
                s = "СИНИЙ ИГРОК";
            }
            else if (type == "resultRedPlayer")
            {
                s = "КРАСНЫЙ ИГРОК";
            }
            else if (type == "resultWin")
            {
                s = "ПОБЕДА";
            }
            else if (type == "exitData")
            {
                s = "ВЫХОД ?";
            }
            else
            {
                // Unknown or null keys under RU also give string.Empty.
                s = string.Empty;
            }

        }
        else if (BG)
        {

            // Last branch: reached only when EN, DE and RU are false and BG is true. If BG is
            // false as well, none of the branches runs and the method returns the string.Empty set
            // at the start.
            if (type == "LogoTitleTxt")
            {
                // Same non-empty logo title as the RU branch.
                s = "ЛУДО";
            }
            else if (type == "LogoDescText")
            {
                s = "с Приятели";
            }
            else if (type == "ChooseTitle")
            {
                s = "ИЗБЕРИ ИГРА";
            }
            else if (type == "SingleTitle")
            {
                s = "СЪВМЕСТНА ИГРА";
            }
            else if (type == "MultiplayerTitle")
            {
                s = "ИГРА В МРЕЖА";
            }
            else if (type == "SingleData")
            {
                s = "ИГРА СРЕЩУ КОМПЮТРИ ИЛИ ДРУГИ ХОРА НА ЕДНО УСТРОЙСТВО";
            }
            else if (type == "MultiplayerData")
            {
                s = "ИГРА СРЕЩУ ДРУГИ ХОРА В ИНТЕРНЕР";
            }

            else if (type == "mmMultiplayerTitle")
            {
                // Same text as MultiplayerTitle in this branch.
                s = "ИГРА В МРЕЖА";

            }
            else if (type == "mmIAmReady")
            {
                s = "готов съм...";
            }
            else if (type == "mmAreYouReady")
            {
                s = "готов ли си ?";
            }
            else if (type == "mmWaitingForPlayer")
            {
                s = "търси друг играч...";
            }
            else if (type == "mmSynchronizing")
            {
                s = "Синхронизиране...";
            }
            else if (type == "mmFailToConnect")
            {
                s = "Няма връзка със сървъра";
            }
            else if (type == "mmPlayerLeaveTheRoom")
            {
                s = "Играча напусна играта";
            }
            else if (type == "mmGameWillStartAfter_1")
            {
                s = "Играта ще започне след ";
            }
            else if (type == "mmGameWillStartAfter_2")
            {
                s = " секунди";
            }
            else if (type == "mmWaitingOtherPlayer_1")
            {
                s = "Изчакване на другите играчи...(";
            }
            else if (type == "mmWaitingOtherPlayer_2")
            {
                // Closes the bracket from mmWaitingOtherPlayer_1, giving "Изчакване на другите
                // играчи...(2 Готов)" for a count of 2.
                s = " Готов)";

            }
            else if (type == "mmPlayer")
            {
                s = "ИГРАЧ";
            }
            else if (type == "mmRobot")
            {
                s = "КОМПЮТЪР";
            }
            else if (type == "mmEmpty")
            {
                s = "СВОБОДЕН";
            }
            else if (type == "mmInternet")
            {
                s = "ИНТЕРНЕТ";
            }
            else if (type == "mmSingleTip")
            {
                s = "Подсказка: Натисни една от четерите иконки, за да избереш играч.";
            }
            else if (type == "mmMultiplayerTip")
            {
                s = "Подсказка: Натисни плей бутона ако си готов.Най-малко двама играчи трябва да са в режим на готовност преди играта да започне. В противен случай  изчаквате други играчи да се присъединят към лобито или да влязат в режим готовност.";
            }
            else if (type == "mmBackButton")
            {
                s = "Назад";

            }
            else if (type == "HelpTitle")
            {
                s = "ПОМОЩ";
            }


            else if (type == "HelpData")
            {
                // Separators are five-slash runs plus one pair of runs with a space between them,
                // placed at a different point in the text than the pair in the EN help text.
                s = "В НАЧАЛОТО НА ИГРАТА ВСЕКИ ИГРАЧ/КОМПЮТЪР ИМА ЧЕТИРИ ПИОНКИ В СТАРТОВА ПОЗИЦИЯ." +
                    "/////" +
                    "В ИГРАТА ИМА ЧЕТИРИ СТАРТОВИ ПОЗИЦИИ С РАЗЛИЧЕ ЦВЯТ." +
                    "/////" +
                    "ВСЕКИ ИГРАЧ ХВЪРЛЯ ЗАРЧЕТО ДОКАТО НА НЯКОЙ НЕ СЕ ПАДНЕ 6. СЛЕД ТОВА ИГРАЧЪТ ИМА ВЪЗМОЖНОСТ ДА ПРЕМЕСТИ ЕДНА ОТ ПИОНКИТЕ СИ В СТАРТОВА ПОЗИЦИЯ НА СЪОТВЕТНИЯТ ЦВЯТ." +
                    "///// /////" +
                    "ВСЯКО ДВИЖЕНИЕ НА ПИОНКАТА ЗАВИСИ ОТ КЪСМЕТА ТИ ПРИ ХВЪРЛЯНЕ НА ЗАРЧЕТО. АКО ХВЪРЛИШ ЕДНО , ПИОНКАТА ЩЕ ИМА САМО ЕДНА СТЪПКА И Т.Н." +
                    "/////" +
                    "СПЕЦИАЛНОТО ТУК Е КОГАТО ХВЪРЛИШ 6, ПОЛУЧАВАШ БОНУС ДОПЪЛНИТЕЛНО ХВЪРЛЯНЕ. АКО ИМАШ ПИОНКА В ИГРА, ЩЕ МОЖЕШ ДА ИЗБИРАШ ДАЛИ ДА ИЗКАРАШ НОВА ПИОНКА, ИЛИ ДА ПРЕМЕСТИШ НЯКОЯ ОТ АКТИВНИТЕ." +
                    "/////" +
                    "АКО ПИОНКА ПОПАДНЕ ВЪРХУ ПИОНКА ОТ ДРУГ ЦВЯТ ТАЗИ ОТ ДРУГИЯТ ЦВЯТ СЕ ВРЪЩА В СТАРТОВАТА СИ ПОЗИЦИЯ." +
                    "/////" +
                    "ПОБЕДИТЕЛ Е ТОЗИ, КОЙТО УСПЕШНО ПРИБЕРЕ СВОИТЕ ПИОНКИ.";
            }
            else if (type == "HelpVersion")
            {
                s = "Версия: ";

            }

            else if (type == "inGameGreenTurn")
            {
                s = "ЗЕЛЕНИЯТ Е НА ХОД";
            }
            else if (type == "inGamePurpleTurn")
            {
                s = "ЛИЛАВИЯТ Е НА ХОД";
            }
            else if (type == "inGameBlueTurn")
            {
                s = "СИНИЯТ Е НА ХОД";
            }
            else if (type == "inGameRedTurn")
            {
                s = "ЧЕРВЕНИЯТ Е НА ХОД";
            }
            else if (type == "inGameRollBonus")
            {
                s = "Бонус 1 хвърляне";
            }
            else if (type == "inGameGreenLeftGame")
            {
                s = "Зеления играч напусна играта.";
            }
            else if (type == "inGamePurpleLeftGame")
            {
                s = "Лилавия играч напусна играта.";
            }
            else if (type == "inGameBlueLeftGame")
            {
                s = "Синия играч напусна играта.";
            }
            else if (type == "inGameRedLeftGam")
            {
                // Matched only by the key inGameRedLeftGam, the same spelling as in every other
                // branch.
                s = "Червения играч напусна играта.";
            }
            else if (type == "resultGreenPlayer")
            {
                s = "ЗЕЛЕНИЯТ ИГРАЧ";
            }
            else if (type == "resultPurplePlayer")
            {
                s = "ЛИЛАВИЯТ ИГРАЧ";
            }
            else if (type == "resultBluePlayer")
            {
                s = "СИНИЯТ ИГРАЧ";
            }
            else if (type == "resultRedPlayer")
            {
                s = "ЧЕРВЕНИЯТ ИГРАЧ";
            }
            else if (type == "resultWin")
            {
                s = "ПОБЕДИ";
            }
            else if (type == "exitData")
            {
                s = "ИЗХОД ?";
            }
            else
            {
                // Unknown or null keys under BG give string.Empty.
                s = string.Empty;
            }
        }
        
        // Single exit point. s is always either the matched text or string.Empty, never null,
        // because every path assigns a string literal or string.Empty.
        return s;
    }
}
