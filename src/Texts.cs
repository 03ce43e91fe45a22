/// <summary>
/// The game's texts. Each key holds the English and the Russian text, split by "|".
/// </summary>
public class Texts
{
	/// <summary>
	/// The key's text in the current language.
	/// </summary>
	public static string Get(string key)
	{
		// Translate.EN picks index 0 (English) when set and 1 (Russian) when not, read on every
		// call, so a language switch shows on the next call with no reload; with EN false,
		// Get(MODE) gives "Режим".
		return Get(key, Translate.EN ? 0 : 1);
	}

	/// <summary>
	/// lang 0 is English, 1 Russian; a null key gives an empty text.
	/// </summary>
	public static string Get(string key, int lang)
	{
		// LevelName[0] is null, so Get(LevelName[0]) gives an empty string instead of failing on
		// Split; any other null key does the same.
		if(key == null)
		{
			return string.Empty;
		}
		// Split keeps every character, spaces included, and nothing is trimmed. A text with no '|'
		// has no index 1, so lang 1 throws IndexOutOfRangeException, and a second '|' in a text
		// would make index 1 its middle part; "Yes|Да" splits into "Yes" and "Да".
		return key.Split('|')[lang];
	}

	/// <summary>
	/// BONUS, BONUS_TITLE and HELP_BONUS hold the same words but are separate constants, so editing
	/// one leaves the others as they are; the three Menu exits further down are the same case.
	/// </summary>
	public const string BONUS = "Bonus|Бонус";
	public const string BONUS_TITLE = "Bonus|Бонус";
	public const string BONUS_OK = "OK|ОК";
	public const string BONUS_THANKS = "Thank you for playing!|Спасибо за игру!";
	public const string BONUS_10_TIMES = "A gift for playing 10 times!|Подарок за 10 игр!";
	public const string BONUS_MINIGAME = "A prize for the mini-game!|Приз за мини-игру!";
	public const string BONUS_FREE = "Free coins for you!|Бесплатные монеты для вас!";
	public const string BONUS_PURCHASE = "Thank you for your purchase!|Спасибо за покупку!";

	public const string MODE = "Mode|Режим";
	public const string BY_IMAGE = "by image|по картинке";
	public const string BY_SILHOUETTE = "by silhouette|по силуэту";
	public const string BY_TEXT = "by text|по тексту";
	public const string BY_SCRAMBLED_TEXT = "by scrambled text|по перепутанным буквам";
	public const string WITH_FLASH = "with flashlight|с фонариком";
	public const string WITH_BW = "black and white|чёрно-белый";
	/// <summary>
	/// Difficulty d is named by LEVELS[d - 1]; with nothing stored, Game.GetDifficulty gives 1,
	/// which names "Easy|Легко", and a value outside 1 to 3 has no entry there.
	/// </summary>
	public const string DIFFICULTY = "Difficulty|Сложность";
	public const string REWARDS = "Rewards|Награда";
	public const string WANTED = "Wanted|Разыскиваются";

	public const string COMPLETE_TITLE = "Level complete!|Уровень пройден!";
	public const string COMPLETE_EXIT = "Menu|Меню";
	public const string FAIL_TITLE = "Time's up!|Время вышло!";
	public const string FAIL_MESSAGE = "You ran out of time.|Время закончилось.";
	public const string FAIL_EXIT = "Menu|Меню";
	public const string FAIL_AGAIN = "Play Again|Ещё раз";
	public const string PAUSED_TITLE = "Paused|Пауза";
	public const string PAUSED_EXIT = "Menu|Меню";
	public const string PAUSED_CONTINUE = "Continue|Продолжить";

	public const string LEVEL_LOCKED = "Level locked|Уровень закрыт";
	/// <summary>
	/// This text ends with a space and LEVEL_MESSAGE_2 begins with a space, or a comma in Russian,
	/// so a number fits between them: with 5, Get(LEVEL_MESSAGE_1) + 5 + Get(LEVEL_MESSAGE_2) reads
	/// "Reach player level 5 to open this place."
	/// </summary>
	public const string LEVEL_MESSAGE_1 = "Reach player level |Достигните уровня игрока ";
	public const string LEVEL_MESSAGE_2 = " to open this place.|, чтобы открыть это место.";
	public const string LEVEL_UP_TITLE = "Level up!|Новый уровень!";
	public const string LEVEL_UP_MESSAGE = "You have opened a new place!|Вы открыли новое место!";
	public const string LEVEL_UP_OK = "OK|ОК";

	public const string QUEST_TITLE = "Quest|Задание";
	public const string QUEST_EXIT = "Cancel|Отмена";
	public const string QUEST_PLAY = "Play|Играть";
	public const string QUEST_SHOW = "Show|Показать";

	/// <summary>
	/// OPTIONS_CANCEL reads "Close", while QUEST_EXIT reads "Cancel"; the key name does not set the
	/// words.
	/// </summary>
	public const string OPTIONS_TITLE = "Options|Настройки";
	public const string OPTIONS_RESTART = "Restart|Заново";
	public const string OPTIONS_FEEDBACK = "Feedback|Отзыв";
	public const string OPTIONS_MESSAGE = "Reset all progress?|Сбросить весь прогресс?";
	public const string OPTIONS_RESET = "Reset|Сбросить";
	public const string OPTIONS_CANCEL = "Close|Закрыть";
	public const string OPTIONS_WELCOME_TITLE = "Welcome!|Добро пожаловать!";
	public const string OPTIONS_WELCOME_MESSAGE = "Find the hidden objects and explore new places!|Ищите спрятанные предметы и открывайте новые места!";
	public const string OPTIONS_WELCOME_START = "Start|Начать";
	public const string EXIT_TITLE = "Exit|Выход";
	public const string EXIT_MESSAGE = "Do you want to quit the game?|Вы хотите выйти из игры?";
	public const string EXIT_YES = "Yes|Да";
	public const string EXIT_NO = "No|Нет";
	public const string DISABLE_ADS = "Disable Ads|Отключить рекламу";

	/// <summary>
	/// Sentence texts carry their own full stop in both halves; labels such as HELP_STORE or
	/// HELP_MUSIC carry none.
	/// </summary>
	public const string HELP_EXPERIENCE = "Experience raises your level and opens new places.|Опыт повышает ваш уровень и открывает новые места.";
	public const string HELP_COINS = "Coins buy hints in the store.|За монеты в магазине покупаются подсказки.";
	public const string HELP_ENERGY = "Every level you play takes energy.|Каждый уровень расходует энергию.";
	public const string HELP_STORE = "Store|Магазин";
	public const string HELP_COLLECTIONS = "Collect the three rare items of every level.|Соберите три редких предмета каждого уровня.";
	public const string HELP_SOUND_FX = "Sound effects|Звуковые эффекты";
	public const string HELP_MUSIC = "Music|Музыка";
	public const string HELP_OPTIONS = "Options|Настройки";
	public const string HELP_QUESTS = "Quests give extra experience.|Задания дают дополнительный опыт.";
	public const string HELP_BONUS = "Bonus|Бонус";
	public const string HELP_BONUS_ABOUT = "Come back every day for a bonus.|Возвращайтесь каждый день за бонусом.";
	public const string HELP_LEVELS = "Levels|Уровни";
	public const string HELP_MODES = "Modes|Режимы";
	/// <summary>
	/// Each mode label from BY_IMAGE to WITH_BW has its help sentence here, in the same order.
	/// </summary>
	public const string HELP_BY_IMAGE = "Find the objects by their pictures.|Найдите предметы по картинкам.";
	public const string HELP_BY_SILHOUETTE = "Find the objects by their silhouettes.|Найдите предметы по силуэтам.";
	public const string HELP_BY_TEXT = "Find the objects by their names.|Найдите предметы по названиям.";
	public const string HELP_BY_SCRAMBLED_TEXT = "Find the objects by their names with the letters mixed up.|Найдите предметы по названиям с перепутанными буквами.";
	public const string HELP_WITH_FLASH = "Find the objects in the dark with a flashlight.|Найдите предметы в темноте с фонариком.";
	public const string HELP_WITH_BW = "Find the objects in a black-and-white picture.|Найдите предметы на чёрно-белой картинке.";
	/// <summary>
	/// Get(HELP_RANDOM, 1) gives "Случайный"; lang 0 gives "Random".
	/// </summary>
	public const string HELP_RANDOM = "Random|Случайный";

	/// <summary>
	/// Difficulty names, from difficulty 1 up.
	/// </summary>
	public static readonly string[] LEVELS = {
		"Easy|Легко",
		"Medium|Средне",
		"Hard|Сложно"
	};

	/// <summary>
	/// Indexed by level number, 1 to 25; slot 0 holds no level.
	/// </summary>
	public static readonly string[] LevelName = {
		null,
		"Beach House|Пляжный домик",
		"Harbor|Гавань",
		"Lighthouse|Маяк",
		"Old Town|Старый город",
		"Market|Рынок",
		"Hotel Lobby|Холл отеля",
		"Campsite|Кемпинг",
		"Mountain Lodge|Горный домик",
		"Railway Station|Вокзал",
		"Airport|Аэропорт",
		"Garden|Сад",
		"Cafe|Кафе",
		"Museum|Музей",
		"Yacht|Яхта",
		"Fishing Village|Рыбацкая деревня",
		"Island|Остров",
		"Castle|Замок",
		"Vineyard|Виноградник",
		"Lakeside|Берег озера",
		"Ski Resort|Горнолыжный курорт",
		"Souvenir Shop|Сувенирная лавка",
		"Pier|Пирс",
		"Attic|Чердак",
		"Forest Cabin|Лесная хижина",
		"Sunset Bay|Закатная бухта"
	};
}
