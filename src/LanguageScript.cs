/*
 * Sets the wording and fonts of a set of UI Text labels from a SystemLanguage value, and returns
 * localized strings on request. On Awake the device language is stored in Language and SetLanguage
 * runs. It fills the pop-up lines and the settings labels, writes text and font into every other
 * label through one large switch, and then asks the boost specials component to set up its texts.
 * The Get methods read Language on each call and only build and return strings; their default
 * branches hold the English wording. FindAllTextObjects separately rebinds the label fields by
 * matching GameObject names.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// A MonoBehaviour with no per-frame logic. Unity calls its Awake, and everything else happens in
/// SetLanguage or on explicit calls to its public methods. Every translation is a string literal
/// inside a switch on Language, so adding a language means adding a case to each switch. A language
/// with no case in a given switch gets that switch's default branch, which holds English text.
/// </summary>
public class LanguageScript : MonoBehaviour
{

    /// <summary>
    /// The language that every switch in this class keys on. Awake overwrites it with the device
    /// language, so any value chosen in the Inspector is replaced at startup. The Get methods read
    /// it on every call, so a later change affects them at once. The labels only pick up a change
    /// when SetLanguage runs again. Enum values with no case of their own, such as English,
    /// ChineseSimplified or ChineseTraditional, take the default branches.
    /// </summary>
    public SystemLanguage Language;

    /// <summary>
    /// Font given to nearly every label: all body texts and buttons written in SetLanguage, and all
    /// seven settings labels in SetSettings. It is assigned in the Inspector; if left empty, those
    /// labels are simply given a null font.
    /// </summary>
    public Font Noteworthy;
    /// <summary>
    /// Font used only for the two screen titles, LotScreenTitle and ManagerScreenTitle, in every
    /// language branch of SetLanguage. No other label in this class ever receives it.
    /// </summary>
    public Font PennyScript;

    /// <summary>
    /// These label references are hidden from the Inspector, but as public fields Unity still
    /// serializes them. Because they cannot be wired by hand in the Inspector, FindAllTextObjects
    /// is where this class fills them, by matching each GameObject name to the field name.
    /// SetLanguage and SetSettings use them without null checks. Any one left empty throws a
    /// NullReferenceException at its line, and every label after that point is not updated.
    /// </summary>
    [HideInInspector]
    public Text LotScreenTitle, PromoteText, FireButtonText;
    /// <summary>
    /// Labels of the manager screen and of its yes/no fire confirmation. ManagerScreenTitle is the
    /// second of the two labels that get PennyScript instead of Noteworthy in every branch.
    /// </summary>
    [HideInInspector]
    public Text ManagerScreenTitle, ManagerScreenInfo, FireQuestionText, FireQuestionYesText, FireQuestionNoText;
    /// <summary>
    /// Title and description of the global boost screen. The description embeds
    /// LINK.BoostScript.GlobalBoostTime as it is when SetLanguage runs. The number shown does not
    /// follow later changes to that value until SetLanguage is called again.
    /// </summary>
    [HideInInspector]
    public Text GlobalBoostScreenTitle, GlobalBoostScreenInfo;
    /// <summary>
    /// The array is created with three slots, but the field is serialized and shown in the
    /// Inspector, so a size set there replaces the initializer. SetLanguage writes indices 0, 1 and
    /// 2 in every branch. With fewer than three elements it throws IndexOutOfRangeException, and
    /// with a null element it throws NullReferenceException. FindAllTextObjects does not fill this
    /// array, so its elements must be set in the Inspector.
    /// </summary>
    public Text[] BoostInventoryInfo = new Text[3];
    /// <summary>
    /// Settings labels. Unlike the other labels, their text is written by SetSettings rather than
    /// by the main switch, and their font is Noteworthy whatever the language.
    /// </summary>
    [HideInInspector]
    public Text SoundSettingsText, RateSettingsText, FeedbackSettingsText, FacebookSettingsText, TwitterSettingsText, InstagramSettingsText, ShareSettingsText;
    /// <summary>
    /// Labels of the instant multiplier screen and of the out-of-unicash prompt with its store and
    /// free-unicash buttons. Each is bound by name in FindAllTextObjects like the rest.
    /// </summary>
    [HideInInspector]
    public Text InstantMultiplierScreenText, IM_UseIt_ButtonText, OutOfUnicashText, OOUStoreButtonText, OOUUnicashButtonText;
    /// <summary>
    /// Labels of the need-more-cash prompt and of its two buttons, one for the instant multiplier
    /// and one for the boost multiplier.
    /// </summary>
    [HideInInspector]
    public Text NeedMoreCashText, NMCIMButtonText, NMCBoostButtonText;
    /// <summary>
    /// Idle and in-progress labels of the spin button. Both are written in the same pass; this
    /// class never decides which one is visible.
    /// </summary>
    [HideInInspector]
    public Text SpinButtonText, SpinningButtonText;
    /// <summary>
    /// Question and yes/no button labels of the prompt shown before opening an area.
    /// </summary>
    [HideInInspector]
    public Text OpenAreaQuestionText, OpenAreaQuestionYesText, OpenAreaQuestionNoText;
    /// <summary>
    /// Single label for the outfit hint. Like the other Text fields, it is matched by GameObject
    /// name in FindAllTextObjects.
    /// </summary>
    [HideInInspector]
    public Text ChangeOutfitText;

    /// <summary>
    /// Area buttons that SetGoToIslandText walks in array order to pass each of them the same pair
    /// of strings. Nothing in this class fills the array, so it comes from the Inspector.
    /// </summary>
    public AreaButtonScript[] AreaButtonScripts;

    /// <summary>
    /// Pop-up messages, one string per situation, filled by SetPopUpManagerLines each time
    /// SetLanguage runs. Every language branch there assigns all of them, so none is null after the
    /// first SetLanguage call. They are public and only written in this class, never read here.
    /// </summary>
    [HideInInspector]
    public string l_Welcome, l_WelcomeBack, l_CheckStore, l_CheckStore2, l_CheckStore3, l_CheckStore4, l_DoubleWithBoost, l_DoubleWithBoost2, l_DoubleWithBoost3, l_NeonBoostsAvailable, l_ManagerPromotionReady, l_PleaseShare, l_Rate;
    /// <summary>
    /// Twelve general tip lines, filled alongside the pop-up messages by SetPopUpManagerLines. The
    /// numbering runs l_base, l_base2 and so on up to l_base12; there is no l_base1.
    /// </summary>
    [HideInInspector]
    public string l_base, l_base2, l_base3, l_base4, l_base5, l_base6, l_base7, l_base8, l_base9, l_base10, l_base11, l_base12;

    /// <summary>
    /// Reference used in three places here. BoostScript.GlobalBoostTime and
    /// BoostScript.NeonBoostTime are embedded in the boost texts, and
    /// BoostSpecialsScript.SetupTexts is called at the end of SetLanguage. Because Awake calls
    /// SetLanguage at once, this field and those two members must already be set when Awake runs.
    /// Otherwise SetLanguage throws before finishing.
    /// </summary>
    public LINK LINK;

    /// <summary>
    /// Unity calls Awake once when the object is loaded, before any Start, so the labels are
    /// localized before the first frame is drawn. Unity fixes no order between the Awake calls of
    /// different objects. For that reason, anything SetLanguage reaches through LINK must already
    /// hold usable values here rather than be prepared in another object's Awake.
    /// </summary>
    void Awake()
    {
        // Application.systemLanguage reports the operating system language as a SystemLanguage
        // value. Storing it here replaces whatever Language held from the Inspector or from
        // earlier code.
        Language = Application.systemLanguage;
        // Applies the stored language to every label in one pass. Without this call the labels
        // would keep the wording they were saved with.
        SetLanguage();
    }

    /// <summary>
    /// Public so it can be rerun after Language changes. It fills the pop-up lines and the settings
    /// labels first, then runs the main switch, then calls the boost specials setup last. The main
    /// switch writes text and font for each label because fonts differ: PennyScript for two titles,
    /// Noteworthy elsewhere. If a referenced label is null, the method throws at that line and
    /// everything after it is skipped, including SetupTexts.
    /// </summary>
    public void SetLanguage()
    {
        // Fills the l_ string fields only. It touches no label, so it cannot fail on a missing
        // Text reference, and it runs first.
        SetPopUpManagerLines();
        // Writes the seven settings labels. It runs before the main switch, so a missing settings
        // label stops SetLanguage before any other label is updated.
        SetSettings();

        // One branch per supported language. The default branch, written first, handles every
        // other value with English text. C# picks a case by value, so the position of default in
        // the list has no effect.
        switch (Language)
        {
            // Reached for English and for any language without its own case below. The Japanese,
            // Korean and Chinese branches assign exactly the same labels with the same strings, so
            // for those values the output equals this branch.
            default:
                // Each text assignment is directly followed by the font for the same label.
                // Reordering lines should keep each pair together so no label ends up with a stale
                // font.
                LotScreenTitle.text = "Upgrade";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promote";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Fire!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Human Resources";
                ManagerScreenTitle.font = PennyScript;
                // The char '\n' concatenated between the two strings becomes a line break, so the
                // Text component shows the description on two lines. The same split is used in
                // every language branch.
                ManagerScreenInfo.text = "Give the manager a quick boost by either" + '\n' + "watching an ad or paying unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Are you sure you want to fire";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Yes";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "No";
                FireQuestionNoText.font = Noteworthy;
                // The title is identical in every branch, so only its font assignment matters when
                // the language changes.
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                // String concatenation calls ToString on GlobalBoostTime and inserts the result as
                // is. For a value of 30 the label reads "Double your future revenue for 30
                // minutes!". The value is read only now and not tracked afterwards.
                GlobalBoostScreenInfo.text = "Double your future revenue for " + LINK.BoostScript.GlobalBoostTime + " minutes!";
                GlobalBoostScreenInfo.font = Noteworthy;
                // The three inventory slots differ only in the multiplier written in the text: 2,
                // 10 and 30. All three show the same duration, NeonBoostTime. With a value of 15,
                // each reads "... for 15 minutes!" after its own multiplier. These multipliers are
                // literals and are not read from the boost system.
                BoostInventoryInfo[0].text = "You get 2 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "You get 10 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "You get 30 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[2].font = Noteworthy;
                // The instant multiplier text states a doubling as a literal. It is not computed
                // from any multiplier value.
                InstantMultiplierScreenText.text = "Use your instant multiplier to double your money!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Use it!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Need More Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Go to store";
                OOUStoreButtonText.font = Noteworthy;
                OOUUnicashButtonText.text = "Free unicash";
                OOUUnicashButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Need More Cash?";
                NeedMoreCashText.font = Noteworthy;
                NMCIMButtonText.text = "Instant Multiplier";
                NMCIMButtonText.font = Noteworthy;
                NMCBoostButtonText.text = "Boost Multiplier";
                NMCBoostButtonText.font = Noteworthy;
                // Both spin labels get fixed upper-case English words, and the same pair appears
                // in the Japanese, Korean and Chinese branches.
                SpinButtonText.text = "SPIN!";
                SpinButtonText.font = Noteworthy;
                SpinningButtonText.text = "SPINNING...";
                SpinningButtonText.font = Noteworthy;
                // The open-area question and its yes/no labels follow the same text-then-font
                // pattern as the fire prompt.
                OpenAreaQuestionText.text = "How do you like to open this island?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Yes";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "No";
                OpenAreaQuestionNoText.font = Noteworthy;
                // Last label of this branch. The break that follows ends the switch, and control
                // goes on to the boost specials setup.
                ChangeOutfitText.text = "Change your outfit here!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // Dutch wording. Each label that this branch sets gets the same font as in every other
            // branch, so switching languages changes words but not the font choice of a label.
            case SystemLanguage.Dutch:
                LotScreenTitle.text = "Verbeteren";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promoveren";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Ontslaan!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Personeelszaken";
                ManagerScreenTitle.font = PennyScript;
                // Same two-line layout as the English text: the '\n' after the colon splits the
                // sentence across two lines.
                ManagerScreenInfo.text = "Geef de manager een snelle boost door:" + '\n' + "Kijk een video ad of betaal met unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Weet je zeker dat je deze manager wilt ontslaan?";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Ja";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "Nee";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                // Embeds GlobalBoostTime the same way as the English branch; only the words around
                // the number differ. For a value of 30 the label ends with "30 minuten!".
                GlobalBoostScreenInfo.text = "Verdubbel je toekomstige inkomen voor " + LINK.BoostScript.GlobalBoostTime + " minuten!";
                GlobalBoostScreenInfo.font = Noteworthy;
                // The three Dutch inventory texts again differ only in the literal multipliers 2,
                // 10 and 30, all with the same NeonBoostTime value.
                BoostInventoryInfo[0].text = "Je krijgt 2 keer zoveel inkomsten voor " + LINK.BoostScript.NeonBoostTime + " minuten!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "Je krijgt 10 keer zoveel inkomsten voor " + LINK.BoostScript.NeonBoostTime + " minuten!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "Je krijgt 30 keer zoveel inkomsten voor " + LINK.BoostScript.NeonBoostTime + " minuten!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "Gebruik je instant multiplier om je geld te verdubbelen!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Gebruiken!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Meer Unicash nodig?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Ga naar winkel";
                OOUStoreButtonText.font = Noteworthy;
                OOUUnicashButtonText.text = "Gratis unicash";
                OOUUnicashButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Meer geld nodig?";
                NeedMoreCashText.font = Noteworthy;
                OpenAreaQuestionText.text = "Hoe wil je dit eiland openen?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Ja";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "Nee";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "Verander je outfit hier!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // German wording. It assigns the same set of labels as the Dutch branch. Characters
            // such as ü and ö are literal Unicode in the source, so the chosen fonts must contain
            // those glyphs to show them.
            case SystemLanguage.German:
                LotScreenTitle.text = "Verbessern";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Fördern";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Entlassen!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Humanressourcen";
                ManagerScreenTitle.font = PennyScript;
                // The '\n' again splits the description into two lines; the second line is longer
                // here than in English, which affects how the Text component wraps it.
                ManagerScreenInfo.text = "Gib dem Manager einen schnellen Schub." + '\n' + "Sehen Sie sich eine Video-Anzeige an oder zahlen Sie mit Unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Möchten Sie diesen Manager wirklich entlassen?";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Ja";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "Nein";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                GlobalBoostScreenInfo.text = "Verdoppeln Sie Ihr zukünftiges Einkommen für " + LINK.BoostScript.GlobalBoostTime + " Minuten!";
                GlobalBoostScreenInfo.font = Noteworthy;
                BoostInventoryInfo[0].text = "Sie erhalten 2-mal so viel Einkommen für " + LINK.BoostScript.NeonBoostTime + " Minuten!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "Sie erhalten 10-mal so viel Einkommen für " + LINK.BoostScript.NeonBoostTime + " Minuten!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "Sie erhalten 30-mal so viel Einkommen für " + LINK.BoostScript.NeonBoostTime + " Minuten!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "Verwenden Sie Ihr Instant Multiplier, um Ihr Geld zu verdoppeln!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Benutze es!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Benötigen Sie mehr Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Gehe in den Laden";
                OOUStoreButtonText.font = Noteworthy;
                OOUUnicashButtonText.text = "Free Unicash";
                OOUUnicashButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Benötigen Sie mehr Geld?";
                NeedMoreCashText.font = Noteworthy;
                OpenAreaQuestionText.text = "Wie willst du diese Insel öffnen?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Ja";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "Nein";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "Ändere dein Outfit hier!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // French wording, assigning the same set of labels as the Dutch and German branches.
            // Accented characters rely on the fonts containing those glyphs.
            case SystemLanguage.French:
                LotScreenTitle.text = "Améliorer";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promouvoir";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Sack!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Ressources humaines";
                ManagerScreenTitle.font = PennyScript;
                ManagerScreenInfo.text = "Donnez un coup de pouce rapide au responsable." + '\n' + "Regardez une annonce vidéo ou payez avec unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Êtes-vous sûr de vouloir renvoyer ce responsable?";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Oui";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "Non";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                GlobalBoostScreenInfo.text = "Doublez vos revenus futurs pendant " + LINK.BoostScript.GlobalBoostTime + " minutes!";
                GlobalBoostScreenInfo.font = Noteworthy;
                BoostInventoryInfo[0].text = "Vous obtenez 2 fois plus de revenus pendant " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "Vous obtenez 10 fois plus de revenus pendant " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "Vous obtenez 30 fois plus de revenus pendant " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "Utilisez votre multiplicateur instantané pour doubler votre argent!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Utiliser!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Besoin de plus Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Aller au magasin";
                OOUStoreButtonText.font = Noteworthy;
                OOUUnicashButtonText.text = "Unicash gratuit";
                OOUUnicashButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Besoin de plus d'argent?";
                NeedMoreCashText.font = Noteworthy;
                OpenAreaQuestionText.text = "Comment voulez-vous ouvrir cette île?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Oui";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "Non";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "Changez votre tenue ici!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // Spanish wording. The inverted marks ¡ and ¿ are literal characters in these strings,
            // so Noteworthy has to contain them for the labels to show correctly.
            case SystemLanguage.Spanish:
                LotScreenTitle.text = "Mejorar";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promover";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Despedir!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Recursos humanos";
                ManagerScreenTitle.font = PennyScript;
                ManagerScreenInfo.text = "Dale un impulso rápido al gerente" + '\n' + "Mira un vídeo anuncio o paga con unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Are you sure you want to fire this manager?";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Si";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "No";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                // The number from GlobalBoostTime sits between the opening ¡ and the closing
                // words. For 30 the label reads "¡Duplica tus ingresos futuros por 30 minutos!".
                GlobalBoostScreenInfo.text = "¡Duplica tus ingresos futuros por " + LINK.BoostScript.GlobalBoostTime + " minutos!";
                GlobalBoostScreenInfo.font = Noteworthy;
                BoostInventoryInfo[0].text = "¡Obtener 2 veces más ingresos por " + LINK.BoostScript.NeonBoostTime + " minutos!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "¡Obtener 10 veces más ingresos por " + LINK.BoostScript.NeonBoostTime + " minutos!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "¡Obtener 30 veces más ingresos por " + LINK.BoostScript.NeonBoostTime + " minutos!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "¡Usa tu multiplicador instantáneo para duplicar tu dinero!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "¡Úsalo!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "¿Necesitas más Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Ve a la tienda";
                OOUStoreButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Do you need more money?";
                NeedMoreCashText.font = Noteworthy;
                OpenAreaQuestionText.text = "¿Cómo quieres abrir esta isla?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Si";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "No";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "¡Cambia tu atuendo aquí!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // Italian has its own case in this switch. In GetProductName, by contrast, Italian has
            // no case and receives the English default names.
            case SystemLanguage.Italian:
                LotScreenTitle.text = "Migliorare";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promuovere";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Licenziare!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Risorse umane";
                ManagerScreenTitle.font = PennyScript;
                ManagerScreenInfo.text = "Dare al manager una rapida spinta" + '\n' + "Guarda un annuncio video o paga con unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Sei sicuro di voler licenziare questo manager?";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Sì";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "No";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                GlobalBoostScreenInfo.text = "Raddoppia il tuo reddito futuro per " + LINK.BoostScript.GlobalBoostTime + " minuti!";
                GlobalBoostScreenInfo.font = Noteworthy;
                BoostInventoryInfo[0].text = "Guadagni 2 volte di più per " + LINK.BoostScript.NeonBoostTime + " minuti!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "Guadagni 10 volte di più per " + LINK.BoostScript.NeonBoostTime + " minuti!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "Guadagni 30 volte di più per " + LINK.BoostScript.NeonBoostTime + " minuti!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "Usa il tuo moltiplicatore istantaneo per raddoppiare i tuoi soldi!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Usalo!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Hai bisogno di più Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Vai al negozio";
                OOUStoreButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Hai bisogno di più soldi?";
                NeedMoreCashText.font = Noteworthy;
                OpenAreaQuestionText.text = "Come vuoi aprire quest'isola?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Sì";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "No";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "Cambia i tuoi vestiti qui!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // The Japanese, Korean and Chinese cases contain exactly the same assignments as the
            // default branch. For these values the labels get the same English text as any
            // unlisted language, and removing the three cases would not change the output.
            case SystemLanguage.Japanese:
                LotScreenTitle.text = "Upgrade";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promote";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Fire!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Human Resources";
                ManagerScreenTitle.font = PennyScript;
                ManagerScreenInfo.text = "Give the manager a quick boost by either" + '\n' + "watching an ad or paying unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Are you sure you want to fire";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Yes";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "No";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                GlobalBoostScreenInfo.text = "Double your future revenue for " + LINK.BoostScript.GlobalBoostTime + " minutes!";
                GlobalBoostScreenInfo.font = Noteworthy;
                BoostInventoryInfo[0].text = "You get 2 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "You get 10 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "You get 30 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "Use your instant multiplier to double your money!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Use it!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Need More Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Go to store";
                OOUStoreButtonText.font = Noteworthy;
                OOUUnicashButtonText.text = "Free unicash";
                OOUUnicashButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Need More Cash?";
                NeedMoreCashText.font = Noteworthy;
                NMCIMButtonText.text = "Instant Multiplier";
                NMCIMButtonText.font = Noteworthy;
                NMCBoostButtonText.text = "Boost Multiplier";
                NMCBoostButtonText.font = Noteworthy;
                SpinButtonText.text = "SPIN!";
                SpinButtonText.font = Noteworthy;
                SpinningButtonText.text = "SPINNING...";
                SpinningButtonText.font = Noteworthy;
                OpenAreaQuestionText.text = "How do you like to open this island?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Yes";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "No";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "Change your outfit here!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // Korean case, identical line for line to the default branch, so it yields the same
            // English labels and fonts.
            case SystemLanguage.Korean:
                LotScreenTitle.text = "Upgrade";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promote";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Fire!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Human Resources";
                ManagerScreenTitle.font = PennyScript;
                ManagerScreenInfo.text = "Give the manager a quick boost by either" + '\n' + "watching an ad or paying unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Are you sure you want to fire";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Yes";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "No";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                GlobalBoostScreenInfo.text = "Double your future revenue for " + LINK.BoostScript.GlobalBoostTime + " minutes!";
                GlobalBoostScreenInfo.font = Noteworthy;
                BoostInventoryInfo[0].text = "You get 2 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "You get 10 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "You get 30 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "Use your instant multiplier to double your money!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Use it!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Need More Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Go to store";
                OOUStoreButtonText.font = Noteworthy;
                OOUUnicashButtonText.text = "Free unicash";
                OOUUnicashButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Need More Cash?";
                NeedMoreCashText.font = Noteworthy;
                NMCIMButtonText.text = "Instant Multiplier";
                NMCIMButtonText.font = Noteworthy;
                NMCBoostButtonText.text = "Boost Multiplier";
                NMCBoostButtonText.font = Noteworthy;
                SpinButtonText.text = "SPIN!";
                SpinButtonText.font = Noteworthy;
                SpinningButtonText.text = "SPINNING...";
                SpinningButtonText.font = Noteworthy;
                OpenAreaQuestionText.text = "How do you like to open this island?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Yes";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "No";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "Change your outfit here!";
                ChangeOutfitText.font = Noteworthy;
                break;
            // Chinese case, identical line for line to the default branch. It only covers the
            // Chinese enum value; ChineseSimplified and ChineseTraditional go to default, which
            // gives the same result.
            case SystemLanguage.Chinese:
                LotScreenTitle.text = "Upgrade";
                LotScreenTitle.font = PennyScript;
                PromoteText.text = "Promote";
                PromoteText.font = Noteworthy;
                FireButtonText.text = "Fire!";
                FireButtonText.font = Noteworthy;
                ManagerScreenTitle.text = "Human Resources";
                ManagerScreenTitle.font = PennyScript;
                ManagerScreenInfo.text = "Give the manager a quick boost by either" + '\n' + "watching an ad or paying unicash!";
                ManagerScreenInfo.font = Noteworthy;
                FireQuestionText.text = "Are you sure you want to fire";
                FireQuestionText.font = Noteworthy;
                FireQuestionYesText.text = "Yes";
                FireQuestionYesText.font = Noteworthy;
                FireQuestionNoText.text = "No";
                FireQuestionNoText.font = Noteworthy;
                GlobalBoostScreenTitle.text = "Boost!";
                GlobalBoostScreenTitle.font = Noteworthy;
                GlobalBoostScreenInfo.text = "Double your future revenue for " + LINK.BoostScript.GlobalBoostTime + " minutes!";
                GlobalBoostScreenInfo.font = Noteworthy;
                BoostInventoryInfo[0].text = "You get 2 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[0].font = Noteworthy;
                BoostInventoryInfo[1].text = "You get 10 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[1].font = Noteworthy;
                BoostInventoryInfo[2].text = "You get 30 times revenue bonus for " + LINK.BoostScript.NeonBoostTime + " minutes!";
                BoostInventoryInfo[2].font = Noteworthy;
                InstantMultiplierScreenText.text = "Use your instant multiplier to double your money!";
                InstantMultiplierScreenText.font = Noteworthy;
                IM_UseIt_ButtonText.text = "Use it!";
                IM_UseIt_ButtonText.font = Noteworthy;
                OutOfUnicashText.text = "Need More Unicash?";
                OutOfUnicashText.font = Noteworthy;
                OOUStoreButtonText.text = "Go to store";
                OOUStoreButtonText.font = Noteworthy;
                OOUUnicashButtonText.text = "Free unicash";
                OOUUnicashButtonText.font = Noteworthy;
                NeedMoreCashText.text = "Need More Cash?";
                NeedMoreCashText.font = Noteworthy;
                NMCIMButtonText.text = "Instant Multiplier";
                NMCIMButtonText.font = Noteworthy;
                NMCBoostButtonText.text = "Boost Multiplier";
                NMCBoostButtonText.font = Noteworthy;
                SpinButtonText.text = "SPIN!";
                SpinButtonText.font = Noteworthy;
                SpinningButtonText.text = "SPINNING...";
                SpinningButtonText.font = Noteworthy;
                OpenAreaQuestionText.text = "How do you like to open this island?";
                OpenAreaQuestionText.font = Noteworthy;
                OpenAreaQuestionYesText.text = "Yes";
                OpenAreaQuestionYesText.font = Noteworthy;
                OpenAreaQuestionNoText.text = "No";
                OpenAreaQuestionNoText.font = Noteworthy;
                ChangeOutfitText.text = "Change your outfit here!";
                ChangeOutfitText.font = Noteworthy;
                break;
        }

        // Runs after every label above has been written. It is only reached when no label
        // reference was null, because a NullReferenceException in the switch ends the method
        // before this line.
        LINK.BoostSpecialsScript.SetupTexts();
    }

    /// <summary>
    /// Loops over AreaButtonScripts and calls SetGoToText on each button with the same pair of
    /// strings. With an empty array it does nothing, and a null array or a null element throws. It
    /// applies no Language switch of its own, so any translation of the two strings has to happen
    /// before the call.
    /// </summary>
    private void SetGoToIslandText(string gototext, string island)
    {
        for (int i = 0; i < AreaButtonScripts.Length; i++)
        {
            // The arguments are passed through unchanged and in the same order to every button.
            AreaButtonScripts[i].SetGoToText(gototext, island);
        }
    }

    /// <summary>
    /// Rebinds every single Text field of this class by scanning all loaded Text objects and
    /// matching each GameObject name to the field of the same name. The BoostInventoryInfo array is
    /// not covered and stays as set in the Inspector. This method changes no wording itself.
    /// SetLanguage has to run afterwards for the newly bound labels to show the current language.
    /// </summary>
    public void FindAllTextObjects()
    {
        // Resources.FindObjectsOfTypeAll returns every loaded Text, including ones on inactive
        // GameObjects and ones that belong to loaded assets such as prefabs rather than to the
        // open scene. As a result, a label that shares a name with one in the scene can be the one
        // that gets bound.
        Text[] newTexts = Resources.FindObjectsOfTypeAll<Text>();

        // Each match overwrites the field, so when several objects carry the same name, the one
        // that comes latest in the returned array is kept. A name that matches nothing leaves the
        // field with its previous reference, which may be null.
        for (int i = 0; i < newTexts.Length; i++)
        {
            // The switch compares strings exactly and case-sensitively. A renamed object is
            // skipped without any message, and names not listed here are ignored.
            switch (newTexts[i].gameObject.name)
            {
                case "LotScreenTitle":
                    LotScreenTitle = newTexts[i];
                    break;
                case "PromoteText":
                    PromoteText = newTexts[i];
                    break;
                case "FireButtonText":
                    FireButtonText = newTexts[i];
                    break;
                case "ManagerScreenTitle":
                    ManagerScreenTitle = newTexts[i];
                    break;
                case "ManagerScreenInfo":
                    ManagerScreenInfo = newTexts[i];
                    break;
                case "FireQuestionText":
                    FireQuestionText = newTexts[i];
                    break;
                case "FireQuestionYesText":
                    FireQuestionYesText = newTexts[i];
                    break;
                case "FireQuestionNoText":
                    FireQuestionNoText = newTexts[i];
                    break;
                case "GlobalBoostScreenTitle":
                    GlobalBoostScreenTitle = newTexts[i];
                    break;
                case "GlobalBoostScreenInfo":
                    GlobalBoostScreenInfo = newTexts[i];
                    break;
                // The seven settings labels are bound here too; SetSettings writes to them without
                // checking for null.
                case "SoundSettingsText":
                    SoundSettingsText = newTexts[i];
                    break;
                case "RateSettingsText":
                    RateSettingsText = newTexts[i];
                    break;
                case "FeedbackSettingsText":
                    FeedbackSettingsText = newTexts[i];
                    break;
                case "FacebookSettingsText":
                    FacebookSettingsText = newTexts[i];
                    break;
                case "TwitterSettingsText":
                    TwitterSettingsText = newTexts[i];
                    break;
                case "InstagramSettingsText":
                    InstagramSettingsText = newTexts[i];
                    break;
                case "ShareSettingsText":
                    ShareSettingsText = newTexts[i];
                    break;
                case "InstantMultiplierScreenText":
                    InstantMultiplierScreenText = newTexts[i];
                    break;
                case "IM_UseIt_ButtonText":
                    IM_UseIt_ButtonText = newTexts[i];
                    break;
                case "OutOfUnicashText":
                    OutOfUnicashText = newTexts[i];
                    break;
                case "OOUStoreButtonText":
                    OOUStoreButtonText = newTexts[i];
                    break;
                case "OOUUnicashButtonText":
                    OOUUnicashButtonText = newTexts[i];
                    break;
                case "NeedMoreCashText":
                    NeedMoreCashText = newTexts[i];
                    break;
                case "NMCIMButtonText":
                    NMCIMButtonText = newTexts[i];
                    break;
                case "NMCBoostButtonText":
                    NMCBoostButtonText = newTexts[i];
                    break;
                case "SpinButtonText":
                    SpinButtonText = newTexts[i];
                    break;
                case "SpinningButtonText":
                    SpinningButtonText = newTexts[i];
                    break;
                case "OpenAreaQuestionText":
                    OpenAreaQuestionText = newTexts[i];
                    break;
                case "OpenAreaQuestionYesText":
                    OpenAreaQuestionYesText = newTexts[i];
                    break;
                case "OpenAreaQuestionNoText":
                    OpenAreaQuestionNoText = newTexts[i];
                    break;
                // Last name in the list. Objects whose names match none of the cases pass through
                // the loop without effect.
                case "ChangeOutfitText":
                    ChangeOutfitText = newTexts[i];
                    break;
            }
        }

    }

    /// <summary>
    /// Returns the display name of one of the ten items of a product, chosen by product and an
    /// index from 0 to 9. Seven products are tested in an else-if chain. Each has a switch on
    /// Language whose cases each hold a switch on index. The result is an empty string for an index
    /// outside 0 to 9 or a product with no branch. Only Dutch, German, French, Spanish and Japanese
    /// have cases; every other language gets the English default.
    /// </summary>
    public string GetProductName(AreaScript.Products product, int index)
    {
        // Stays empty unless a branch below assigns it, and that empty string is what callers
        // receive for unmatched input.
        string result = "";

        // Watermelon is tested first. Each later product uses the same structure, so adding a
        // language means adding one case under every product.
        if (product == AreaScript.Products.Watermelon)
        {
            // Italian, Korean, Chinese and all other values without a case here fall to default.
            // That default returns English names even though SetLanguage has an Italian case.
            switch (Language)
            {
                // Example: Dutch with index 4 gives "Watermeloen Sap". The inner switch has no
                // default, so index 10 or -1 leaves result as the empty string.
                case SystemLanguage.Dutch:
                    switch (index)
                    {
                        case 0:
                            result = "Hele Watermeloen";
                            break;
                        case 1:
                            result = "Gesneden Watermeloen";
                            break;
                        case 2:
                            result = "Grote Watermeloen Plakjes";
                            break;
                        case 3:
                            result = "Kleine Watermeloen Plakjes";
                            break;
                        case 4:
                            result = "Watermeloen Sap";
                            break;
                        case 5:
                            result = "Watermeloen IJs";
                            break;
                        case 6:
                            result = "Watermeloen Lollie";
                            break;
                        case 7:
                            result = "Gedroogde Watermeloen";
                            break;
                        case 8:
                            result = "Watermeloen Siroop";
                            break;
                        case 9:
                            result = "Watermeloen Vitamine";
                            break;
                    }

                    break;
                case SystemLanguage.German:
                    switch (index)
                    {
                        case 0:
                            result = "Ganze Wassermelonen";
                            break;
                        case 1:
                            result = "Geschnittene Wassermelonen";
                            break;
                        case 2:
                            result = "Große Wassermelonenscheiben";
                            break;
                        case 3:
                            result = "Kleine Wassermelonenscheiben";
                            break;
                        case 4:
                            result = "Wassermelonensaft";
                            break;
                        case 5:
                            result = "Wassermelone Eis";
                            break;
                        case 6:
                            result = "Wassermelone Lutscher";
                            break;
                        case 7:
                            result = "Getrocknete Wassermelone";
                            break;
                        case 8:
                            result = "Wassermelonen-Sirup";
                            break;
                        case 9:
                            result = "Wassermelonenvitamin";
                            break;
                    }

                    break;
                case SystemLanguage.French:
                    switch (index)
                    {
                        case 0:
                            result = "Pastèques entières";
                            break;
                        case 1:
                            result = "Pastèques coupées";
                            break;
                        case 2:
                            result = "Tranches de grandes pastèques";
                            break;
                        case 3:
                            result = "Tranches de petites pastèques";
                            break;
                        case 4:
                            result = "Jus de pastèque";
                            break;
                        case 5:
                            result = "Glace de pastèque";
                            break;
                        case 6:
                            result = "Sucettes de pastèque";
                            break;
                        case 7:
                            result = "Pastèque séchée";
                            break;
                        case 8:
                            result = "Sirop de pastèque";
                            break;
                        case 9:
                            result = "Vitamine de pastèque";
                            break;
                    }

                    break;
                case SystemLanguage.Spanish:
                    switch (index)
                    {
                        case 0:
                            result = "Sandías enteras";
                            break;
                        case 1:
                            result = "Sandías picadas";
                            break;
                        case 2:
                            result = "Grandes rebanadas de sandía";
                            break;
                        case 3:
                            result = "Pequeñas rebanadas de sandía";
                            break;
                        case 4:
                            result = "Zumo de sandía";
                            break;
                        case 5:
                            result = "Helado de sandía";
                            break;
                        case 6:
                            result = "Piruletas de sandía";
                            break;
                        case 7:
                            result = "Sandía seca";
                            break;
                        case 8:
                            result = "Jarabe de sandía";
                            break;
                        case 9:
                            result = "Vitamina de Sandía";
                            break;
                    }

                    break;
                // The Japanese case returns the same strings as the default branch for every
                // index.
                case SystemLanguage.Japanese:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Watermelons";
                            break;
                        case 1:
                            result = "Sliced Watermelons";
                            break;
                        case 2:
                            result = "Big Watermelons Slices";
                            break;
                        case 3:
                            result = "Small Watermelons Slices";
                            break;
                        case 4:
                            result = "Watermelons Juice";
                            break;
                        case 5:
                            result = "Watermelon Icecream";
                            break;
                        case 6:
                            result = "Watermelon Lollypops";
                            break;
                        case 7:
                            result = "Dried Watermelon";
                            break;
                        case 8:
                            result = "Watermelon Syrup";
                            break;
                        case 9:
                            result = "Watermelon Vitamin";
                            break;
                    }

                    break;
                // English names for every language not listed above. As in each inner switch,
                // indices outside 0 to 9 match nothing.
                default:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Watermelons";
                            break;
                        case 1:
                            result = "Sliced Watermelons";
                            break;
                        case 2:
                            result = "Big Watermelons Slices";
                            break;
                        case 3:
                            result = "Small Watermelons Slices";
                            break;
                        case 4:
                            result = "Watermelons Juice";
                            break;
                        case 5:
                            result = "Watermelon Icecream";
                            break;
                        case 6:
                            result = "Watermelon Lollypops";
                            break;
                        case 7:
                            result = "Dried Watermelon";
                            break;
                        case 8:
                            result = "Watermelon Syrup";
                            break;
                        case 9:
                            result = "Watermelon Vitamin";
                            break;
                    }

                    break;
            }
        }
        else if (product == AreaScript.Products.Coconut)
        {
            // Coconut names follow the same layout. German with index 1 gives "Kokosöl", while
            // Korean with index 1 falls to default and gives "Coconut Oil".
            switch (Language)
            {
                case SystemLanguage.Dutch:
                    switch (index)
                    {
                        case 0:
                            result = "Ontbijt Kokosnoten";
                            break;
                        case 1:
                            result = "Kokosolie";
                            break;
                        case 2:
                            result = "Loempia Kokosnoten";
                            break;
                        case 3:
                            result = "Limonade Kokosnoten";
                            break;
                        case 4:
                            result = "Kokosmelk";
                            break;
                        case 5:
                            result = "Kokosnoot IJs";
                            break;
                        case 6:
                            result = "Kokosnoot Suiker";
                            break;
                        case 7:
                            result = "Gejodeerde Kokosnoot";
                            break;
                        case 8:
                            result = "Gesponnen Kokos";
                            break;
                        case 9:
                            result = "Kokosnoot Makroon";
                            break;
                    }

                    break;
                case SystemLanguage.German:
                    switch (index)
                    {
                        case 0:
                            result = "Frühstückskokosnüsse";
                            break;
                        case 1:
                            result = "Kokosöl";
                            break;
                        case 2:
                            result = "Frühlingsrolle Kokosnüsse";
                            break;
                        case 3:
                            result = "Limonade Kokosnüsse";
                            break;
                        case 4:
                            result = "Kokosnussmilch";
                            break;
                        case 5:
                            result = "Kokoscreme";
                            break;
                        case 6:
                            result = "Kokosnuss-Zucker";
                            break;
                        case 7:
                            result = "Jodiertes Kokosnuss";
                            break;
                        case 8:
                            result = "Shredded Coconut";
                            break;
                        case 9:
                            result = "Kokosnuss Makrone";
                            break;
                    }

                    break;
                case SystemLanguage.French:
                    switch (index)
                    {
                        case 0:
                            result = "Noix de coco de petit déjeuner";
                            break;
                        case 1:
                            result = "Huile de coco";
                            break;
                        case 2:
                            result = "Noix de coco à rouleau de printemps";
                            break;
                        case 3:
                            result = "Noix de coco limonade";
                            break;
                        case 4:
                            result = "Lait de coco";
                            break;
                        case 5:
                            result = "Crème glacée à la noix de coco";
                            break;
                        case 6:
                            result = "Sucre à la noix de coco";
                            break;
                        case 7:
                            result = "Noix de coco iodée";
                            break;
                        case 8:
                            result = "Noix de coco râpées";
                            break;
                        case 9:
                            result = "Macaron à la noix de coco";
                            break;
                    }

                    break;
                case SystemLanguage.Spanish:
                    switch (index)
                    {
                        case 0:
                            result = "Cocos de desayuno";
                            break;
                        case 1:
                            result = "Aceite de coco";
                            break;
                        case 2:
                            result = "Cocos de rollo de primavera";
                            break;
                        case 3:
                            result = "Limonadas de coco";
                            break;
                        case 4:
                            result = "Leche de coco";
                            break;
                        case 5:
                            result = "Helado de coco";
                            break;
                        case 6:
                            result = "Azúcar de coco";
                            break;
                        case 7:
                            result = "Coco yodado";
                            break;
                        case 8:
                            result = "Coco rallado";
                            break;
                        case 9:
                            result = "Macarons de coco";
                            break;
                    }

                    break;
                // Japanese again repeats the default strings exactly.
                case SystemLanguage.Japanese:
                    switch (index)
                    {
                        case 0:
                            result = "Breakfast Coconuts";
                            break;
                        case 1:
                            result = "Coconut Oil";
                            break;
                        case 2:
                            result = "Spring Roll Coconuts";
                            break;
                        case 3:
                            result = "Lemonade Coconuts";
                            break;
                        case 4:
                            result = "Coconut Water";
                            break;
                        case 5:
                            result = "Coconut Ice Cream";
                            break;
                        case 6:
                            result = "Coconut Sugar";
                            break;
                        case 7:
                            result = "Iodized Coconut";
                            break;
                        case 8:
                            result = "Shredded Coconut";
                            break;
                        case 9:
                            result = "Coconut Macaroons";
                            break;
                    }

                    break;
                default:
                    switch (index)
                    {
                        case 0:
                            result = "Breakfast Coconuts";
                            break;
                        case 1:
                            result = "Coconut Oil";
                            break;
                        case 2:
                            result = "Spring Roll Coconuts";
                            break;
                        case 3:
                            result = "Lemonade Coconuts";
                            break;
                        case 4:
                            result = "Coconut Water";
                            break;
                        case 5:
                            result = "Coconut Ice Cream";
                            break;
                        case 6:
                            result = "Coconut Sugar";
                            break;
                        case 7:
                            result = "Iodized Coconut";
                            break;
                        case 8:
                            result = "Shredded Coconut";
                            break;
                        case 9:
                            result = "Coconut Macaroons";
                            break;
                    }

                    break;
            }
        }
        else if (product == AreaScript.Products.Apple)
        {
            // Apple names, with the same Language cases and index range as the other products.
            // French with index 4 gives "Jus de pomme".
            switch (Language)
            {
                case SystemLanguage.Dutch:
                    switch (index)
                    {
                        case 0:
                            result = "Intact Apple";
                            break;
                        case 1:
                            result = "Gesneden Apple";
                            break;
                        case 2:
                            result = "Apple Spatt";
                            break;
                        case 3:
                            result = "Apple Plummy";
                            break;
                        case 4:
                            result = "Appelsap";
                            break;
                        case 5:
                            result = "Apple Ice Cream";
                            break;
                        case 6:
                            result = "Appel Smaak";
                            break;
                        case 7:
                            result = "Gedroogde Apple";
                            break;
                        case 8:
                            result = "Apple Roos";
                            break;
                        case 9:
                            result = "Appelcider";
                            break;
                    }

                    break;
                case SystemLanguage.German:
                    switch (index)
                    {
                        case 0:
                            result = "Unberührtes Apple";
                            break;
                        case 1:
                            result = "Geschnittener Apfel";
                            break;
                        case 2:
                            result = "Apfelrührei";
                            break;
                        case 3:
                            result = "Apfel Plummy";
                            break;
                        case 4:
                            result = "Apfelsaft";
                            break;
                        case 5:
                            result = "Apfel-Eiscreme";
                            break;
                        case 6:
                            result = "Apple Lutscher";
                            break;
                        case 7:
                            result = "Getrockneter Apfel";
                            break;
                        case 8:
                            result = "Apple Rose";
                            break;
                        case 9:
                            result = "Apple Vitamin";
                            break;
                    }

                    break;
                case SystemLanguage.French:
                    switch (index)
                    {
                        case 0:
                            result = "Apple intacte";
                            break;
                        case 1:
                            result = "Pomme tranchée";
                            break;
                        case 2:
                            result = "Apple Spratt";
                            break;
                        case 3:
                            result = "Apple Plummy";
                            break;
                        case 4:
                            result = "Jus de pomme";
                            break;
                        case 5:
                            result = "Crème glacée aux pommes";
                            break;
                        case 6:
                            result = "Gardien de la pomme";
                            break;
                        case 7:
                            result = "Apple séchée";
                            break;
                        case 8:
                            result = "Apple Rose";
                            break;
                        case 9:
                            result = "Apple Vitamine";
                            break;
                    }

                    break;
                case SystemLanguage.Spanish:
                    switch (index)
                    {
                        case 0:
                            result = "Apple intacta";
                            break;
                        case 1:
                            result = "Apple cortada";
                            break;
                        case 2:
                            result = "Apple Spratt";
                            break;
                        case 3:
                            result = "Apple Plummy";
                            break;
                        case 4:
                            result = "Jugo de manzana";
                            break;
                        case 5:
                            result = "Helado de manzana";
                            break;
                        case 6:
                            result = "Sabor de manzana";
                            break;
                        case 7:
                            result = "Apple seca";
                            break;
                        case 8:
                            result = "Apple Rose";
                            break;
                        case 9:
                            result = "Apple Vitamin";
                            break;
                    }

                    break;
                case SystemLanguage.Japanese:
                    switch (index)
                    {
                        case 0:
                            result = "Intact Apple";
                            break;
                        case 1:
                            result = "Sliced Apple";
                            break;
                        case 2:
                            result = "Apple Spratt";
                            break;
                        case 3:
                            result = "Apple Plummy";
                            break;
                        case 4:
                            result = "Apple Juice";
                            break;
                        case 5:
                            result = "Apple Ice Cream";
                            break;
                        case 6:
                            result = "Apple Cider";
                            break;
                        case 7:
                            result = "Dried Apple";
                            break;
                        case 8:
                            result = "Apple Rose";
                            break;
                        case 9:
                            result = "Apple Vitamin";
                            break;
                    }

                    break;
                // English apple names used for every language without a case, Italian included.
                default:
                    switch (index)
                    {
                        case 0:
                            result = "Intact Apple";
                            break;
                        case 1:
                            result = "Sliced Apple";
                            break;
                        case 2:
                            result = "Apple Spratt";
                            break;
                        case 3:
                            result = "Apple Plummy";
                            break;
                        case 4:
                            result = "Apple Juice";
                            break;
                        case 5:
                            result = "Apple Ice Cream";
                            break;
                        case 6:
                            result = "Apple Cider";
                            break;
                        case 7:
                            result = "Dried Apple";
                            break;
                        case 8:
                            result = "Apple Rose";
                            break;
                        case 9:
                            result = "Apple Vitamin";
                            break;
                    }

                    break;
            }
        }
        else if (product == AreaScript.Products.Pineapple)
        {
            // Pineapple names. Spanish with index 0 gives "Piña entera", and Japanese or default
            // with the same index give "Whole Pineapples".
            switch (Language)
            {
                case SystemLanguage.Dutch:
                    switch (index)
                    {
                        case 0:
                            result = "Hele Ananas";
                            break;
                        case 1:
                            result = "Goudsbloem";
                            break;
                        case 2:
                            result = "Hammerhead";
                            break;
                        case 3:
                            result = "Sinaasappel";
                            break;
                        case 4:
                            result = "Ananas-Sap";
                            break;
                        case 5:
                            result = "Geserveerd";
                            break;
                        case 6:
                            result = "Ananas Ijs";
                            break;
                        case 7:
                            result = "Gedroogde Ananas";
                            break;
                        case 8:
                            result = "Ananas Gezondheid";
                            break;
                        case 9:
                            result = "Ananas Vitamine";
                            break;
                    }

                    break;
                case SystemLanguage.German:
                    switch (index)
                    {
                        case 0:
                            result = "Ganze Ananas";
                            break;
                        case 1:
                            result = "Ringelblume";
                            break;
                        case 2:
                            result = "Hammerkopf";
                            break;
                        case 3:
                            result = "Orangemiese";
                            break;
                        case 4:
                            result = "Ananassaft";
                            break;
                        case 5:
                            result = "Gefroren";
                            break;
                        case 6:
                            result = "Ananas Eiscreme";
                            break;
                        case 7:
                            result = "Getrocknete Ananas";
                            break;
                        case 8:
                            result = "Ananas Gesundheit";
                            break;
                        case 9:
                            result = "Ananas Vitamin";
                            break;
                    }

                    break;
                case SystemLanguage.French:
                    switch (index)
                    {
                        case 0:
                            result = "Ananas entier";
                            break;
                        case 1:
                            result = "Calendula";
                            break;
                        case 2:
                            result = "Tête de marteau";
                            break;
                        case 3:
                            result = "Orangemiese";
                            break;
                        case 4:
                            result = "Jus d'ananas";
                            break;
                        case 5:
                            result = "Frais";
                            break;
                        case 6:
                            result = "Crème glacée à l'ananas";
                            break;
                        case 7:
                            result = "Ananas séché";
                            break;
                        case 8:
                            result = "Santé à l'ananas";
                            break;
                        case 9:
                            result = "Vitamine à l'ananas";
                            break;
                    }

                    break;
                case SystemLanguage.Spanish:
                    switch (index)
                    {
                        case 0:
                            result = "Piña entera";
                            break;
                        case 1:
                            result = "Caléndula";
                            break;
                        case 2:
                            result = "Cabeza de martillo";
                            break;
                        case 3:
                            result = "Orangemiese";
                            break;
                        case 4:
                            result = "Jugo de piña";
                            break;
                        case 5:
                            result = "Congelado";
                            break;
                        case 6:
                            result = "Helado de piña";
                            break;
                        case 7:
                            result = "Piña seca";
                            break;
                        case 8:
                            result = "Salud de piña";
                            break;
                        case 9:
                            result = "Vitamina de piña";
                            break;
                    }

                    break;
                case SystemLanguage.Japanese:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Pineapples";
                            break;
                        case 1:
                            result = "Pineapple Marigold";
                            break;
                        case 2:
                            result = "Pineapple Hammerhead";
                            break;
                        case 3:
                            result = "Pineapple Orangemiese";
                            break;
                        case 4:
                            result = "Pineapple Juice";
                            break;
                        case 5:
                            result = "Pineapple Frozen";
                            break;
                        case 6:
                            result = "Pineapple Ice Cream";
                            break;
                        case 7:
                            result = "Dried Pineapple";
                            break;
                        case 8:
                            result = "Pineapple Health";
                            break;
                        case 9:
                            result = "Pineapple Vitamin";
                            break;
                    }

                    break;
                // English pineapple names for all other languages. An index above 9 still returns
                // the empty string.
                default:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Pineapples";
                            break;
                        case 1:
                            result = "Pineapple Marigold";
                            break;
                        case 2:
                            result = "Pineapple Hammerhead";
                            break;
                        case 3:
                            result = "Pineapple Orangemiese";
                            break;
                        case 4:
                            result = "Pineapple Juice";
                            break;
                        case 5:
                            result = "Pineapple Frozen";
                            break;
                        case 6:
                            result = "Pineapple Ice Cream";
                            break;
                        case 7:
                            result = "Dried Pineapple";
                            break;
                        case 8:
                            result = "Pineapple Health";
                            break;
                        case 9:
                            result = "Pineapple Vitamin";
                            break;
                    }

                    break;
            }
        }
        else if (product == AreaScript.Products.Hotdog)
        {
            // Hotdog names. Dutch with index 6 gives "Hotdog op een stok", and any index above 9
            // leaves the result empty.
            switch (Language)
            {
                case SystemLanguage.Dutch:
                    switch (index)
                    {
                        case 0:
                            result = "Volledige Hotdog";
                            break;
                        case 1:
                            result = "Hotdog Saus";
                            break;
                        case 2:
                            result = "Hotdog Buns";
                            break;
                        case 3:
                            result = "Hotdog Wurst";
                            break;
                        case 4:
                            result = "Hotdog Ragout";
                            break;
                        case 5:
                            result = "Hotdog Glazuur";
                            break;
                        case 6:
                            result = "Hotdog op een stok";
                            break;
                        case 7:
                            result = "Gedroogde Hotdog";
                            break;
                        case 8:
                            result = "Griss Worst";
                            break;
                        case 9:
                            result = "Candy Wurst";
                            break;
                    }

                    break;
                case SystemLanguage.German:
                    switch (index)
                    {
                        case 0:
                            result = "Ganzer Hotdog";
                            break;
                        case 1:
                            result = "Hotdog Sauce";
                            break;
                        case 2:
                            result = "Hotdog Brötchen";
                            break;
                        case 3:
                            result = "Hotdog Wurst";
                            break;
                        case 4:
                            result = "Hotdog Soße";
                            break;
                        case 5:
                            result = "Hotdog Icing";
                            break;
                        case 6:
                            result = "Hotdogs am Stiel";
                            break;
                        case 7:
                            result = "Getrockneter Hotdog";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Candy Wurst";
                            break;
                    }

                    break;
                case SystemLanguage.French:
                    switch (index)
                    {
                        case 0:
                            result = "Hot-dog entier";
                            break;
                        case 1:
                            result = "Sauce Hotdog";
                            break;
                        case 2:
                            result = "Hotdog Buns";
                            break;
                        case 3:
                            result = "Hotdog Wurst";
                            break;
                        case 4:
                            result = "Hotdog Ragoût";
                            break;
                        case 5:
                            result = "Hotdog Icing";
                            break;
                        case 6:
                            result = "Hotdogs sur un bâton";
                            break;
                        case 7:
                            result = "Hot-dog séché";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Candy Wurst";
                            break;
                    }

                    break;
                case SystemLanguage.Spanish:
                    switch (index)
                    {
                        case 0:
                            result = "Hot-dog entero";
                            break;
                        case 1:
                            result = "Salsa de perritos calientes";
                            break;
                        case 2:
                            result = "Bollos de perritos calientes";
                            break;
                        case 3:
                            result = "Salchicha caliente";
                            break;
                        case 4:
                            result = "Hotdog Ragout";
                            break;
                        case 5:
                            result = "Hotdog Icing";
                            break;
                        case 6:
                            result = "Perros calientes en un palo";
                            break;
                        case 7:
                            result = "Hot-dog seco";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Candy Wurst";
                            break;
                    }

                    break;
                case SystemLanguage.Japanese:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Hotdog";
                            break;
                        case 1:
                            result = "Hotdog Sauce";
                            break;
                        case 2:
                            result = "Hotdog Buns";
                            break;
                        case 3:
                            result = "Hotdog Sausage";
                            break;
                        case 4:
                            result = "Hotdog Ragout";
                            break;
                        case 5:
                            result = "Hotdog Icing";
                            break;
                        case 6:
                            result = "Hotdogs on a Stick";
                            break;
                        case 7:
                            result = "Dried Hotdog";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Candy Wurst";
                            break;
                    }

                    break;
                // English hotdog names for every language without a case, identical to the
                // Japanese case.
                default:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Hotdog";
                            break;
                        case 1:
                            result = "Hotdog Sauce";
                            break;
                        case 2:
                            result = "Hotdog Buns";
                            break;
                        case 3:
                            result = "Hotdog Sausage";
                            break;
                        case 4:
                            result = "Hotdog Ragout";
                            break;
                        case 5:
                            result = "Hotdog Icing";
                            break;
                        case 6:
                            result = "Hotdogs on a Stick";
                            break;
                        case 7:
                            result = "Dried Hotdog";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Candy Wurst";
                            break;
                    }

                    break;
            }
        }
        else if (product == AreaScript.Products.Passionfruit)
        {
            // Passionfruit names. Spanish with index 3 gives "Jugo de fruta de la pasión".
            switch (Language)
            {
                case SystemLanguage.Dutch:
                    switch (index)
                    {
                        case 0:
                            result = "Hele Passievrucht";
                            break;
                        case 1:
                            result = "Goudsbloem";
                            break;
                        case 2:
                            result = "Mortel";
                            break;
                        case 3:
                            result = "Passievrucht sap";
                            break;
                        case 4:
                            result = "Passion Honey";
                            break;
                        case 5:
                            result = "Passiefruttig";
                            break;
                        case 6:
                            result = "Passievruchten-Ijsje";
                            break;
                        case 7:
                            result = "Gedroogde Passievrucht";
                            break;
                        case 8:
                            result = "Gezondheid van passievrucht";
                            break;
                        case 9:
                            result = "Passievrucht Vitamine";
                            break;
                    }

                    break;
                case SystemLanguage.German:
                    switch (index)
                    {
                        case 0:
                            result = "Ganze Passionsfrucht";
                            break;
                        case 1:
                            result = "Ringelblume";
                            break;
                        case 2:
                            result = "Stößel";
                            break;
                        case 3:
                            result = "Passionsfruchtsaft";
                            break;
                        case 4:
                            result = "Passionshonig";
                            break;
                        case 5:
                            result = "Passion fruitty";
                            break;
                        case 6:
                            result = "Passionsfrucht Eiscreme";
                            break;
                        case 7:
                            result = "Getrocknete Passionsfrucht";
                            break;
                        case 8:
                            result = "Passion Gesundheit";
                            break;
                        case 9:
                            result = "Passionsfrucht Vitamin";
                            break;
                    }

                    break;
                case SystemLanguage.French:
                    switch (index)
                    {
                        case 0:
                            result = "Fruit de la passion entier";
                            break;
                        case 1:
                            result = "Calendula";
                            break;
                        case 2:
                            result = "Pestle";
                            break;
                        case 3:
                            result = "Jus de fruit de la passion";
                            break;
                        case 4:
                            result = "Miel de la passion";
                            break;
                        case 5:
                            result = "Passion fruitée";
                            break;
                        case 6:
                            result = "Crème glacée aux fruits de la passion";
                            break;
                        case 7:
                            result = "Fruit de la passion séché";
                            break;
                        case 8:
                            result = "Passion santé";
                            break;
                        case 9:
                            result = "Vitamine de la passion";
                            break;
                    }

                    break;
                case SystemLanguage.Spanish:
                    switch (index)
                    {
                        case 0:
                            result = "Fruta de la pasión entera";
                            break;
                        case 1:
                            result = "Caléndula";
                            break;
                        case 2:
                            result = "Maja";
                            break;
                        case 3:
                            result = "Jugo de fruta de la pasión";
                            break;
                        case 4:
                            result = "Miel de pasion";
                            break;
                        case 5:
                            result = "Pasión frutal";
                            break;
                        case 6:
                            result = "Helado de garrafal";
                            break;
                        case 7:
                            result = "Fruta de pasión seca";
                            break;
                        case 8:
                            result = "Pasión saludable";
                            break;
                        case 9:
                            result = "Vitamina de la pasión";
                            break;
                    }

                    break;
                case SystemLanguage.Japanese:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Passionfruit";
                            break;
                        case 1:
                            result = "Marigold";
                            break;
                        case 2:
                            result = "Pestle";
                            break;
                        case 3:
                            result = "Passionfruit Juice";
                            break;
                        case 4:
                            result = "Passion Honey";
                            break;
                        case 5:
                            result = "Passion fruitty";
                            break;
                        case 6:
                            result = "Passionfruit Ice Cream";
                            break;
                        case 7:
                            result = "Dried Passionfruit";
                            break;
                        case 8:
                            result = "Passion Health";
                            break;
                        case 9:
                            result = "Passionfruit Vitamin";
                            break;
                    }

                    break;
                // English passionfruit names for every language without a case.
                default:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Passionfruit";
                            break;
                        case 1:
                            result = "Marigold";
                            break;
                        case 2:
                            result = "Pestle";
                            break;
                        case 3:
                            result = "Passionfruit Juice";
                            break;
                        case 4:
                            result = "Passion Honey";
                            break;
                        case 5:
                            result = "Passion fruitty";
                            break;
                        case 6:
                            result = "Passionfruit Ice Cream";
                            break;
                        case 7:
                            result = "Dried Passionfruit";
                            break;
                        case 8:
                            result = "Passion Health";
                            break;
                        case 9:
                            result = "Passionfruit Vitamin";
                            break;
                    }

                    break;
            }
        }
        else if (product == AreaScript.Products.Pizza)
        {
            // Pizza is the last product tested. If product matches none of the seven branches, no
            // switch runs and the empty string is returned. Dutch with index 9 gives "Pizza-Zoet".
            switch (Language)
            {
                case SystemLanguage.Dutch:
                    switch (index)
                    {
                        case 0:
                            result = "Hele Pizza";
                            break;
                        case 1:
                            result = "Pizza Saus";
                            break;
                        case 2:
                            result = "Pizza Buns";
                            break;
                        case 3:
                            result = "Pizza Worst";
                            break;
                        case 4:
                            result = "Pizza Winter";
                            break;
                        case 5:
                            result = "Pizza Ijs";
                            break;
                        case 6:
                            result = "Pizza op een Stok";
                            break;
                        case 7:
                            result = "Gedroogde Pizza";
                            break;
                        case 8:
                            result = "Griss Worst";
                            break;
                        case 9:
                            result = "Pizza-Zoet";
                            break;
                    }

                    break;
                case SystemLanguage.German:
                    switch (index)
                    {
                        case 0:
                            result = "Ganze Pizza";
                            break;
                        case 1:
                            result = "Pizzasauce";
                            break;
                        case 2:
                            result = "Pizza Brötchen";
                            break;
                        case 3:
                            result = "Pizza Wurst";
                            break;
                        case 4:
                            result = "Pizza Soße";
                            break;
                        case 5:
                            result = "Pizza Icing";
                            break;
                        case 6:
                            result = "Pizza am Stiel";
                            break;
                        case 7:
                            result = "Getrocknete Hotdogs";
                            break;
                        case 8:
                            result = "Griss-Wurst";
                            break;
                        case 9:
                            result = "Pizza Candy";
                            break;
                    }

                    break;
                case SystemLanguage.French:
                    switch (index)
                    {
                        case 0:
                            result = "Pizza entière";
                            break;
                        case 1:
                            result = "Sauce pour pizza";
                            break;
                        case 2:
                            result = "Pizzas";
                            break;
                        case 3:
                            result = "Saucisse à pizza";
                            break;
                        case 4:
                            result = "Pizza Ragoût";
                            break;
                        case 5:
                            result = "Pizza Icing";
                            break;
                        case 6:
                            result = "Pizza sur un bâton";
                            break;
                        case 7:
                            result = "Hot-dog séché";
                            break;
                        case 8:
                            result = "Saucisse-feta";
                            break;
                        case 9:
                            result = "Pizza Candy";
                            break;
                    }

                    break;
                case SystemLanguage.Spanish:
                    switch (index)
                    {
                        case 0:
                            result = "Pizza entera";
                            break;
                        case 1:
                            result = "Salsa de pizza";
                            break;
                        case 2:
                            result = "Bollos de pizza";
                            break;
                        case 3:
                            result = "Salchicha de pizza";
                            break;
                        case 4:
                            result = "Ragú de Pizza";
                            break;
                        case 5:
                            result = "Glaseado de pizza";
                            break;
                        case 6:
                            result = "Pizza en un palo";
                            break;
                        case 7:
                            result = "Perritos calientes secos";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Pizza caramelo";
                            break;
                    }

                    break;
                case SystemLanguage.Japanese:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Pizza";
                            break;
                        case 1:
                            result = "Pizza Sauce";
                            break;
                        case 2:
                            result = "Pizza Buns";
                            break;
                        case 3:
                            result = "Pizza Sausage";
                            break;
                        case 4:
                            result = "Pizza Ragout";
                            break;
                        case 5:
                            result = "Pizza Icing";
                            break;
                        case 6:
                            result = "Pizza on a Stick";
                            break;
                        case 7:
                            result = "Dried Hotdogs";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Pizza Candy";
                            break;
                    }

                    break;
                // English pizza names, matching the Japanese case, for all other languages.
                default:
                    switch (index)
                    {
                        case 0:
                            result = "Whole Pizza";
                            break;
                        case 1:
                            result = "Pizza Sauce";
                            break;
                        case 2:
                            result = "Pizza Buns";
                            break;
                        case 3:
                            result = "Pizza Sausage";
                            break;
                        case 4:
                            result = "Pizza Ragout";
                            break;
                        case 5:
                            result = "Pizza Icing";
                            break;
                        case 6:
                            result = "Pizza on a Stick";
                            break;
                        case 7:
                            result = "Dried Hotdogs";
                            break;
                        case 8:
                            result = "Griss Wurst";
                            break;
                        case 9:
                            result = "Pizza Candy";
                            break;
                    }
                    break;
            }
        }

        // Single exit point. The result is never null because it starts as an empty string and
        // every branch assigns a literal.
        return result;
    }

    /// <summary>
    /// Returns the localized word for transport. The default branch always assigns a value, so the
    /// empty starting string is always overwritten. Japanese, Korean, Chinese and unlisted
    /// languages all return the English word "Transportation".
    /// </summary>
    public string GetTransportName()
    {
        string result = "";

        // Unlike GetProductName, this switch has an Italian case, so Italian gets its own word
        // here.
        switch (Language)
        {
            case SystemLanguage.Dutch:
                result = "Transportatie";
                break;
            case SystemLanguage.German:
                result = "Transport";
                break;
            case SystemLanguage.French:
                result = "Transport";
                break;
            case SystemLanguage.Spanish:
                result = "Transporte";
                break;
            case SystemLanguage.Italian:
                result = "Trasporti";
                break;
            // Japanese, Korean and Chinese cases return the same string as default; removing them
            // would give the same output.
            case SystemLanguage.Japanese:
                result = "Transportation";
                break;
            case SystemLanguage.Korean:
                result = "Transportation";
                break;
            case SystemLanguage.Chinese:
                result = "Transportation";
                break;
            default:
                result = "Transportation";
                break;
        }

        return result;

    }

    /// <summary>
    /// Same pattern as GetTransportName for the packaging word. Dutch, German, French, Spanish and
    /// Italian have their own words, and every other value returns "Packaging".
    /// </summary>
    public string GetPackagingName()
    {
        string result = "";

        // With a default present, every path assigns result, so the return below never yields the
        // empty initial value.
        switch (Language)
        {
            case SystemLanguage.Dutch:
                result = "Verpakking";
                break;
            case SystemLanguage.German:
                result = "Verpackung";
                break;
            case SystemLanguage.French:
                result = "Emballage";
                break;
            case SystemLanguage.Spanish:
                result = "Embalaje";
                break;
            case SystemLanguage.Italian:
                result = "Confezione";
                break;
            case SystemLanguage.Japanese:
                result = "Packaging";
                break;
            case SystemLanguage.Korean:
                result = "Packaging";
                break;
            case SystemLanguage.Chinese:
                result = "Packaging";
                break;
            default:
                result = "Packaging";
                break;
        }

        return result;

    }

    /// <summary>
    /// Returns two pieces for a mining countdown: result[0] is the leading phrase and result[1] the
    /// unit word. use_seconds selects the unit. The number itself is not included. German with
    /// use_seconds true yields {"Bergbau für", "Sekunden"}, which a caller joining them around 45
    /// with spaces turns into "Bergbau für 45 Sekunden".
    /// </summary>
    public string[] GetMiningTimeLeft(bool use_seconds)
    {
        // A fresh array is created on each call, so a caller can keep or change the returned array
        // without affecting later results.
        string[] result = new string[2];

        switch (Language)
        {
            case SystemLanguage.Dutch:
                result[0] = "Mijn voor";
                // use_seconds only chooses the unit word; no time value is converted or checked
                // here.
                result[1] = (use_seconds) ? "seconden" : "minuten";
                break;
            case SystemLanguage.German:
                result[0] = "Bergbau für";
                result[1] = (use_seconds) ? "Sekunden" : "Minuten";
                break;
            case SystemLanguage.French:
                result[0] = "Mines pendant";
                result[1] = (use_seconds) ? "secondes" : "minutes";
                break;
            case SystemLanguage.Spanish:
                result[0] = "Minería durante";
                result[1] = (use_seconds) ? "segundos" : "minutos";
                break;
            case SystemLanguage.Italian:
                result[0] = "Estrazione per";
                result[1] = (use_seconds) ? "secondi" : "minuti";
                break;
            // Japanese, Korean, Chinese and default all produce the English phrase and unit words.
            case SystemLanguage.Japanese:
                result[0] = "Mining for";
                result[1] = (use_seconds) ? "seconds" : "minutes";
                break;
            case SystemLanguage.Korean:
                result[0] = "Mining for";
                result[1] = (use_seconds) ? "seconds" : "minutes";
                break;
            case SystemLanguage.Chinese:
                result[0] = "Mining for";
                result[1] = (use_seconds) ? "seconds" : "minutes";
                break;
            default:
                result[0] = "Mining for";
                result[1] = (use_seconds) ? "seconds" : "minutes";
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns the title (index 0) and description (index 1) of a boost special in the current
    /// language. Six BoostSpecials values are handled in every language case. For any other value
    /// the inner switch matches nothing and both elements stay null, not empty, because a new
    /// string array starts out filled with nulls.
    /// </summary>
    public string[] GetBoostSpecialText(BoostSpecialsScript.BoostSpecials boost)
    {
        // Elements stay null unless both the language and the boost value reach an assignment
        // below.
        string[] result = new string[2];

        // Dutch, German, French, Spanish and Italian have their own texts. Japanese, Korean and
        // Chinese repeat the default English texts exactly.
        switch (Language)
        {
            case SystemLanguage.Dutch:
                // The multipliers and hours in the descriptions (12, 24 and 48, and 7 times for 48
                // hours) are literals. Nothing here reads them from the boost system, so changing
                // a boost's effect elsewhere does not change these strings.
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "Managers blijven de hele nacht wakker om de omzet 12 keer te verhogen gedurende 12 uur!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Dubbele  Espresso!";
                        result[1] = "Managers blijven de hele nacht wakker om de omzet 24 keer te verhogen gedurende 24 uur!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Driedubbele Espresso!";
                        result[1] = "Managers blijven de hele nacht wakker om de omzet 48 keer te verhogen gedurende 48 uur!";
                        break;
                    // The CockpitMaster and SpeedyBoat texts describe a tripling in words only; no
                    // value is computed.
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier en Neon Boost verdrievoudigen nu uw inkomsten.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Managers quick boost effect verdrievoudigt!";
                        break;
                    // WeekendGetaway is the sixth and last value handled in each language case.
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Geniet van Pina Colada op het strand terwijl managers er hard aan werken om 7 keer meer inactief geld te verdienen gedurende 48 uur!";
                        break;
                }

                break;
            case SystemLanguage.German:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "Manager bleiben die ganze Nacht wach, um den Umsatz 12 Stunden lang 12 Mal zu steigern!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Espresso!";
                        result[1] = "Die Manager bleiben die ganze Nacht wach, um den Umsatz 24 Stunden für 24 Stunden zu steigern!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Espresso!";
                        result[1] = "Manager bleiben die ganze Nacht wach, um den Umsatz 48 Stunden lang 48 Mal zu steigern!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier und Neon Boost verdreifachen jetzt Ihren Umsatz.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Manager Quick Boost-Effekt verdreifacht!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Sip Pina Colada am Strand, während Manager hart arbeiten, um 48 Stunden lang 7-mal mehr Einnahmen zu erzielen!";
                        break;
                }

                break;
            case SystemLanguage.French:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Expresso Boost!";
                        result[1] = "Les gestionnaires restent éveillés toute la nuit pour augmenter leurs revenus 12 fois pendant 12 heures!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Expresso!";
                        result[1] = "Les gestionnaires restent éveillés toute la nuit pour augmenter leurs revenus 24 fois pendant 24 heures!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Expresso!";
                        result[1] = "Les gestionnaires restent éveillés toute la nuit pour augmenter leurs revenus 48 fois pendant 48 heures!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier et Neon Boost triplent désormais vos revenus.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Managers quick boost effect triples!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Sip Pina Colada à la plage pendant que les gestionnaires travaillent dur pour générer 7 fois plus de revenus inutilisés pendant 48 heures!";
                        break;
                }

                break;
            case SystemLanguage.Spanish:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "¡Los gerentes permanecen despiertos toda la noche para aumentar los ingresos 12 veces durante 12 horas!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Espresso!";
                        result[1] = "¡Los gerentes permanecen despiertos toda la noche para aumentar los ingresos 24 veces durante 24 horas!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Espresso!";
                        result[1] = "¡Los gerentes permanecen despiertos toda la noche para aumentar los ingresos 48 veces durante 48 horas!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier y Neon Boost ahora triplican tus ingresos.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Gestores de efecto de boost rápido triples!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "¡Tome Pina Colada en la playa mientras los gerentes trabajan duro para generar 7 veces más ingresos ociosos durante 48 horas!";
                        break;
                }

                break;
            case SystemLanguage.Italian:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "I manager restano svegli tutta la notte per aumentare le entrate 12 volte per 12 ore!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Espresso!";
                        result[1] = "I manager restano svegli tutta la notte per aumentare le entrate 24 volte per 24 ore!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Espresso!";
                        result[1] = "I manager restano svegli tutta la notte per aumentare le entrate 48 volte per 48 ore!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier e Neon Boost ora triplicano le tue entrate.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "L'effetto quick-boost del manager triplica!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Sorseggiate Pina Colada in spiaggia mentre i manager lavorano duramente per portare 7 volte più entrate inattive per 48 ore!";
                        break;
                }

                break;
            case SystemLanguage.Japanese:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "Managers stay awake all night to increase the revenue 12 times for 12 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 24 times for 24 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 48 times for 48 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier and Neon Boost now triple your revenue.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Managers quick boost effect triples!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Sip Pina Colada at the beach while managers work hard to bring 7 times more idle revenue for 48 hours!";
                        break;
                }

                break;
            case SystemLanguage.Korean:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "Managers stay awake all night to increase the revenue 12 times for 12 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 24 times for 24 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 48 times for 48 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier and Neon Boost now triple your revenue.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Managers quick boost effect triples!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Sip Pina Colada at the beach while managers work hard to bring 7 times more idle revenue for 48 hours!";
                        break;
                }

                break;
            case SystemLanguage.Chinese:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "Managers stay awake all night to increase the revenue 12 times for 12 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 24 times for 24 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 48 times for 48 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier and Neon Boost now triple your revenue.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Managers quick boost effect triples!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Sip Pina Colada at the beach while managers work hard to bring 7 times more idle revenue for 48 hours!";
                        break;
                }

                break;
            // English texts for every language without its own case. Italian does have a case in
            // this method, unlike in GetProductName.
            default:
                switch (boost)
                {
                    case BoostSpecialsScript.BoostSpecials.EspressoBoost:
                        result[0] = "Espresso Boost!";
                        result[1] = "Managers stay awake all night to increase the revenue 12 times for 12 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
                        result[0] = "Double  Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 24 times for 24 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.TripleEspresso:
                        result[0] = "Triple Espresso!";
                        result[1] = "Managers stay awake all night to increase the revenue 48 times for 48 hours!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.CockpitMaster:
                        result[0] = "Cockpit Master";
                        result[1] = "Instant Multiplier and Neon Boost now triple your revenue.";
                        break;
                    case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
                        result[0] = "Speedy Boat!";
                        result[1] = "Managers quick boost effect triples!";
                        break;
                    case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
                        result[0] = "Weekend Getaway";
                        result[1] = "Sip Pina Colada at the beach while managers work hard to bring 7 times more idle revenue for 48 hours!";
                        break;
                }

                break;
        }

        // For an unhandled boost value the caller receives an array of two nulls, so code that
        // calls string methods on the elements needs to expect that.
        return result;
    }

    /// <summary>
    /// Builds a "you were away for" message from a days, hours and minutes split. A part is
    /// included only when its value is nonzero, and the plural word is used only for 2 or more. So
    /// 1 gets the singular, and a negative value, being nonzero and below 2, also appears with the
    /// singular. The spaces between parts are added whether or not a part is shown.
    /// </summary>
    public string GetTimeGoneText (int days, int hours, int minutes)
    {
        // Overwritten by every branch, since the default covers all languages without a case.
        string result = string.Empty;

        // A zero value hides its part entirely, number and word.
        bool b_days = (days != 0);
		bool b_hours = (hours != 0);
		bool b_minutes = (minutes != 0);

		// Plural choice: days equal to 2 gives "Days" in English, while days equal to 1 gives
		// "Day".
		bool mult_d = (days >= 2);
		bool mult_h = (hours >= 2);
		bool mult_m = (minutes >= 2);

        // Each branch differs only in the heading and the unit words; the structure of the
        // concatenation is the same throughout.
        switch (Language)
        {
            case SystemLanguage.Dutch:
                // Worked example in Dutch with 0 days, 3 hours and 1 minute. The day part is
                // empty, then come " ", "3 Uur", " " and "1 Minuut". The second line therefore
                // reads " 3 Uur 1 Minuut", with one leading space. Dutch uses "Uur" for both one
                // and several hours.
                result = "Je bent weg geweest voor..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Dagen" : "Dag") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Uur" : "Uur") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minuten" : "Minuut") : string.Empty);
                break;
            // The German case builds exactly the same English text as the default branch.
            case SystemLanguage.German:
                result = "You've been gone for..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Days" : "Day") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Hours" : "Hour") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minutes" : "Minute") : string.Empty);
                break;
            case SystemLanguage.French:
                result = "Vous êtes parti pour..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Jours" : "Jour") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Heures" : "Heure") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minutes" : "Minute") : string.Empty);
                break;
            case SystemLanguage.Spanish:
                result = "Te has ido por..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Dias" : "Día") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Horas" : "Hora") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minutos" : "Minuto") : string.Empty);
                break;
            case SystemLanguage.Italian:
                // Italian example with 1 day, 2 hours and 0 minutes: "1 Giorno, " then " " then "2
                // Ore" then " " and an empty minute part, so the second line ends with a trailing
                // space.
                result = "Sei stato via per..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Giorni" : "Giorno") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Ore" : "Ora") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minuti" : "Minuto") : string.Empty);
                break;
            case SystemLanguage.Japanese:
                result = "You've been gone for..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Days" : "Day") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Hours" : "Hour") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minutes" : "Minute") : string.Empty);
                break;
            case SystemLanguage.Korean:
                result = "You've been gone for..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Days" : "Day") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Hours" : "Hour") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minutes" : "Minute") : string.Empty);
                break;
            case SystemLanguage.Chinese:
                result = "You've been gone for..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Days" : "Day") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Hours" : "Hour") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minutes" : "Minute") : string.Empty);
                break;
            default:
                // English example with 2 days, 0 hours and 5 minutes: "2 Days, " + " " + "" + " "
                // + "5 Minutes". The second line therefore reads "2 Days,   5 Minutes", with three
                // spaces after the comma. With all three values zero, the second line holds only
                // two spaces.
                result = "You've been gone for..." + '\n' +
                (b_days ? days + " " + ((mult_d) ? "Days" : "Day") + ", " : string.Empty) + " " +
                (b_hours ? hours + " " + ((mult_h) ? "Hours" : "Hour") : string.Empty) + " " +
                (b_minutes ? minutes + " " + ((mult_m) ? "Minutes" : "Minute") : string.Empty);
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns the name (index 0) and description (index 1) of a special pack in the current
    /// language. Two SpecialPackages values are handled; any other value leaves both elements null.
    /// Japanese, Korean and Chinese cases return the same English text as default.
    /// </summary>
    public string[] GetSpecialPackText (SpecialPack.SpecialPackages package)
    {
        // As in GetBoostSpecialText, elements start as null and only matched cases fill them.
        string[] result = new string[2];

        switch (Language)
        {
            case SystemLanguage.Dutch:
                switch (package)
                {
                    // The pack name stays the same in every language; only the description line is
                    // translated.
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Verdubbel uw advertentiebonus!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Geniet van de nieuwe animaties en kostuums van je managers!";
                        break;
                }
                break;
            case SystemLanguage.German:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Verdoppeln Sie Ihren Ad Watch-Bonus!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Genießen Sie die neuen Moves und Kostüme Ihrer Manager!";
                        break;
                }
                break;
            case SystemLanguage.French:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Doublez le bonus de votre annonces!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Profitez des nouvelles animations et costumes de vos managers!";
                        break;
                }
                break;
            case SystemLanguage.Spanish:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "¡Doble su bono de anuncio!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "¡Disfruta de las nuevas animaciones y trajes de tus managers!";
                        break;
                }
                break;
            case SystemLanguage.Italian:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Raddoppia il tuo bonus per gli annunci pubblicitari!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Goditi le nuove mosse e i costumi dei tuoi manager!";
                        break;
                }
                break;
            case SystemLanguage.Japanese:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Double your ad watch bonus!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Enjoy your managers' new moves and costume!";
                        break;
                }
                break;
            case SystemLanguage.Korean:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Double your ad watch bonus!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Enjoy your managers' new moves and costume!";
                        break;
                }
                break;
            case SystemLanguage.Chinese:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Double your ad watch bonus!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Enjoy your managers' new moves and costume!";
                        break;
                }
                break;
            // English pack texts for every language without its own case.
            default:
                switch (package)
                {
                    case SpecialPack.SpecialPackages.VideoGeekSpecial:
                        result[0] = "Video Geek Special";
                        result[1] = "Double your ad watch bonus!";
                        break;
                    case SpecialPack.SpecialPackages.Halloween2018:
                        result[0] = "Halloween Special";
                        result[1] = "Enjoy your managers' new moves and costume!";
                        break;
                }
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns a fixed two-line purchase confirmation. Each case returns directly, and the default
    /// case guarantees that every path returns a value.
    /// </summary>
    public string GetBoughtPackageText()
    {
        switch (Language)
        {
            case SystemLanguage.Dutch:
                // The '\n' puts the ownership sentence on its own line under the congratulation.
                return "Gefeliciteerd!" + '\n' + "Je hebt dit pakket.";
            case SystemLanguage.German:
                return "Gratuliert!" + '\n' + "Du besitzt dieses Paket.";
            case SystemLanguage.French:
                return "Toutes nos félicitations!" + '\n' + "Vous possédez ce paquet.";
            case SystemLanguage.Spanish:
                return "¡Felicidades!" + '\n' + "Eres dueño de este paquete.";
            case SystemLanguage.Italian:
                return "Congratulazioni!" + '\n' + "Possiedi questo pacchetto.";
            case SystemLanguage.Japanese:
                return "Congratulations!" + '\n' + "You own this package.";
            case SystemLanguage.Korean:
                return "Congratulations!" + '\n' + "You own this package.";
            case SystemLanguage.Chinese:
                return "Congratulations!" + '\n' + "You own this package.";
            default:
                return "Congratulations!" + '\n' + "You own this package.";
        }
    }

    /// <summary>
    /// Assigns all thirteen pop-up lines and twelve tip lines for the current language. Each branch
    /// assigns the same 25 fields, so after a language change no field keeps text from the previous
    /// language. Being private, it runs only through SetLanguage.
    /// </summary>
    private void SetPopUpManagerLines()
    {
        switch (Language)
        {
            case SystemLanguage.Dutch:
                l_Welcome = "Welkom bij Idle Fruit Island!";
                l_WelcomeBack = "Welkom terug bij Idle Fruit Island!";
                l_CheckStore = "We hebben een geweldige deal voor je! Bekijk onze V.I.P-zone!";
                l_CheckStore2 = "Je kunt tedtokens krijgen in onze V.I.P-zone!";
                l_CheckStore3 = "Cafeïne nodig? Espresso Boost zorgt ervoor dat iedereen wakker blijft!";
                l_CheckStore4 = "Driedubbele Espresso is dé manier om te gaan voor workaholics!";
                l_DoubleWithBoost = "Verdubbel je idle-inkomsten met ad-watching!";
                l_DoubleWithBoost2 = "Boost! is een gemakkelijke manier om een opbrengstbonus te krijgen.";
                l_DoubleWithBoost3 = "Vul de meter van Boost! door simpelweg naar een advertentie te kijken.";
                l_NeonBoostsAvailable = "Je hebt Neon-boosts beschikbaar om te gebruiken!";
                l_ManagerPromotionReady = "Een manager is klaar voor een promotie!";
                l_PleaseShare = "Deel Idle Fruit Island met vrienden!";
                // l_Rate spans two lines: the '\n' places the row of star characters under the
                // sentence. The stars are literal characters, so the font used to show them must
                // contain that glyph.
                l_Rate = "Vergeet niet om Idle Fruit Island te beoordelen!" + '\n' + "★★★★★";

                // The tips are separate fields rather than an array, so any code that picks among
                // them has to name each field.
                l_base = "Geef managers een snelle boost met unicash of ad-watching!";
                l_base2 = "Je kunt managers promoten of ze ontslaan!";
                l_base3 = "Instant Multiplier verdubbelt je fortuin meteen.";
                l_base4 = "Cockpit Master verdrievoudigt je neon boost en instant multiplier-effect.";
                l_base5 = "Hoe meer je speelt, hoe meer mileage je krijgt!";
                l_base6 = "Krijg een Neonboost met unicash en stel de klok in om de inkomsten te verhogen.";
                l_base7 = "Weekend Getaway is een geweldige manier om 48 uur aan idle-omzetbonussen verdienen.";
                l_base8 = "Wist je dat Jet Set Club-leden een inactieve omzetbonus krijgen?";
                l_base9 = "Hoe meer jets je bezit, hoe meer idle-opbrengstbonus je krijgt!";
                l_base10 = "Word gratis lid van de Jet Set Club en wissel je mileage met geld!";
                l_base11 = "Geef ons je ideeën of feedback!";
                l_base12 = "Hulp nodig bij het spel? DM ons op Instagram @examplegamestudio!";
                break;
            case SystemLanguage.German:
                l_Welcome = "Willkommen zu Idle Fruit Island!";
                l_WelcomeBack = "Willkommen zurück zu Idle Fruit Island!";
                l_CheckStore = "Wir haben ein tolles Angebot für Sie! Schauen Sie sich unsere V.I.P Zone an!";
                l_CheckStore2 = "Sie können Tedtokens in unserer V.I.P Zone erhalten!";
                l_CheckStore3 = "Brauchen Sie etwas Koffein? Espresso-Boost lässt alle wach bleiben!";
                l_CheckStore4 = "Triple Espresso ist der Weg zu Workaholics!";
                l_DoubleWithBoost = "Verdoppeln Sie Ihre Leerlaufeinnahmen mit der Anzeigenüberwachung!";
                l_DoubleWithBoost2 = "Boost! ist eine einfache Möglichkeit, Umsatzbonus zu erhalten.";
                l_DoubleWithBoost3 = "Fülle die Gauge von Boost! auf indem Sie einfach eine Anzeige ansehen.";
                l_NeonBoostsAvailable = "Sie haben Neon-Boosts zur Verfügung!";
                l_ManagerPromotionReady = "Ein Manager ist bereit für eine Beförderung!";
                l_PleaseShare = "Teilen Sie Idle Fruit Island mit Freunden!";
                l_Rate = "Vergessen Sie nicht, Idle Fruit Island zu bewerten!" + '\n' + "★★★★★";

                l_base = "Geben Sie den Managern einen schnellen Schub mit Unicash oder Anzeigenbeobachtung!";
                l_base2 = "Sie können Manager befördern oder entlassen!";
                l_base3 = "Instant Multiplier verdoppelt Ihr Vermögen sofort.";
                l_base4 = "Cockpit Master verdreifacht Ihren Neon-Boost und den sofortigen Multiplikatoreffekt";
                l_base5 = "Je mehr Sie spielen, desto mehr Mileage erhalten Sie!";
                l_base6 = "Holen Sie sich einen Neon-Schub mit Unicash und stellen Sie die Uhrzeit so ein, dass der Umsatz gesteigert wird.";
                l_base7 = "Weekend Getaway ist eine großartige Möglichkeit, um 48 Stunden Umsatzbonus zu erhalten.";
                l_base8 = "Wussten Sie, dass Jet Set Club-Mitglieder einen Idle Einnahmen Bonus erhalten?";
                l_base9 = "Je mehr Jets Sie besitzen, desto mehr Bonus erhalten Sie im Leerlauf!";
                l_base10 = "Treten Sie dem Jet Set Club kostenlos bei und lösen Sie Ihre Milage ein!";
                l_base11 = "Gib uns deine Ideen oder dein Feedback!";
                l_base12 = "Benötigen Sie Hilfe beim Spiel? DM uns auf Instagram @examplegamestudio!";
                break;
            case SystemLanguage.French:
                l_Welcome = "Bienvenue sur Idle Fruit Island!";
                l_WelcomeBack = "Bienvenue à Idle Fruit Island!";
                l_CheckStore = "Nous avons une bonne affaire pour vous! Découvrez notre zone V.I.P!";
                l_CheckStore2 = "Vous pouvez obtenir des tedtokens dans notre zone V.I.P!";
                l_CheckStore3 = "Besoin de caféine? Expresso Boost fait que tout le monde reste éveillé!";
                l_CheckStore4 = "Triple espresso est la voie à suivre pour les bourreaux de travail!";
                l_DoubleWithBoost = "Doublez vos Idle revenus en regardant les annonces!";
                l_DoubleWithBoost2 = "Boost! est un moyen facile d’obtenir un bonus sur les revenus.";
                l_DoubleWithBoost3 = "Remplissez la jauge de Boost! en regardant simplement une annonce.";
                l_NeonBoostsAvailable = "Vous avez des boosts Neon disponibles à utiliser!";
                l_ManagerPromotionReady = "Un manager est prêt pour une promotion!";
                l_PleaseShare = "Partagez Idle Fruit Island avec vos amis!";
                l_Rate = "N'oubliez pas de noter Idle Fruit Island!" + '\n' + "★★★★★";

                l_base = "Donnez un coup de pouce rapide aux gestionnaires en unicash ou en regardant des annonces!";
                l_base2 = "Vous pouvez licencier ou promouvoir des managers!";
                l_base3 = "L'Instant Multiplier double votre fortune instantanément.";
                l_base4 = "Cockpit Master triple votre effet néon boost et effet Instant Multiplier.";
                l_base5 = "Plus vous jouez, plus vous gagnez en Mileage!";
                l_base6 = "Obtenez un coup de pouce Neon avec Unicash et réglez l'horloge pour faire grimper les revenus.";
                l_base7 = "Weekend Getaway est un excellent moyen de profiter de 48 heures de bonus de revenu inactif.";
                l_base8 = "Saviez-vous que les membres du Jet Set Club bénéficient d'une prime de revenu inactif?";
                l_base9 = "Plus vous possédez de jets, plus vous recevez de bonus de revenus inactif!";
                l_base10 = "Rejoignez gratuitement le Jet Set Club et encaissez votre Mileage!";
                l_base11 = "Donnez-nous vos idées ou vos commentaires!";
                l_base12 = "Besoin d'aide avec le jeu? DM nous sur Instagram @examplegamestudio!";
                break;
            case SystemLanguage.Spanish:
                l_Welcome = "¡Bienvenido a Idle Fruit Island!";
                l_WelcomeBack = "¡Bienvenido de nuevo a Idle Fruit Island!";
                l_CheckStore = "¡Tenemos mucho para ti! Echa un vistazo a nuestra zona V.I.P!";
                l_CheckStore2 = "¡Usted puede obtener tedtokens en nuestra zona V.I.P!";
                l_CheckStore3 = "¿Necesitas cafeína? ¡Espresso Boost hace que todos se mantengan despiertos!";
                l_CheckStore4 = "Triple Espresso es el camino a seguir para los adictos al trabajo!";
                l_DoubleWithBoost = "¡Duplica tus ingresos ociosos con la visualización de anuncios!";
                l_DoubleWithBoost2 = "Boost! es una forma fácil de obtener bonificaciones de ingresos.";
                l_DoubleWithBoost3 = "¡Llena el indicador de Boost! simplemente viendo un anuncio.";
                l_NeonBoostsAvailable = "Tienes boost de neón disponibles para usar!";
                l_ManagerPromotionReady = "¡Un manager está listo para una promoción!";
                l_PleaseShare = "¡Comparte Idle Fruit Island con tus amigos!";
                l_Rate = "¡No te olvides de calificar Idle Fruit Island!" + '\n' + "★★★★★";

                l_base = "¡Dale a los gerentes un impulso rápido con Unicash o viendo anuncios!";
                l_base2 = "¡Puedes promover a los gerentes o despedirlos!";
                l_base3 = "Instant Multiplier duplica tu fortuna al instante.";
                l_base4 = "Cockpit Master triplica tu impulso de neón y su efecto multiplicador instantáneo.";
                l_base5 = "¡Mientras más juegas, más kilometraje obtienes!";
                l_base6 = "Obtenga un impulso de neón con unicash y configure el reloj para aumentar los ingresos.";
                l_base7 = "Weekend Getaway es una excelente manera de disfrutar de 48 horas de bonificación de ingresos inactivos.";
                l_base8 = "¿Sabía que los miembros de Jet Set Club obtienen un bono por ingresos inactivo?";
                l_base9 = "Cuantos más jets tengas, más bono de ingresos ociosos obtendrás";
                l_base10 = "¡Únete al Club Jet Set gratis y gana tu millaje!";
                l_base11 = "Geef ons je ideeën of opmerkingen!";
                l_base12 = "Necesitas ayuda con el juego? DM en Instagram @examplegamestudio!";
                break;
            case SystemLanguage.Italian:
                l_Welcome = "Benvenuti in Idle Fruit Island!";
                l_WelcomeBack = "Bentornati a Idle Fruit Island!";
                l_CheckStore = "Abbiamo un ottimo affare per te! Dai un'occhiata alla nostra zona V.I.P!";
                l_CheckStore2 = "Puoi ottenere tedtokens nella nostra zona V.I.P!";
                l_CheckStore3 = "Hai bisogno di un po 'di caffeina? Espresso Boost rende tutti svegli!";
                l_CheckStore4 = "Triple Espresso è la soluzione giusta per i maniaci del lavoro!";
                l_DoubleWithBoost = "Raddoppia le tue entrate inattive con la pubblicità!";
                l_DoubleWithBoost2 = "Boost! è un modo semplice per ottenere bonus sulle entrate.";
                l_DoubleWithBoost3 = "Riempi il misuratore di Boost! semplicemente guardando un annuncio.";
                l_NeonBoostsAvailable = "Hai potenziamenti Neon disponibili per l'uso!";
                l_ManagerPromotionReady = "Un manager è pronto per una promozione!";
                l_PleaseShare = "Condividi Idle Fruit Island con gli amici!";
                l_Rate = "Non dimenticare di votare Idle Fruit Island!" + '\n' + "★★★★★";

                l_base = "Dai ai manager una rapida spinta con unicash o ad-watch!";
                l_base2 = "Puoi promuovere manager o licenziarli!";
                l_base3 = "Il moltiplicatore istantaneo raddoppia istantaneamente la tua fortuna.";
                l_base4 = "Cockpit Master triplica la tua spinta al neon e l'effetto moltiplicatore istantaneo.";
                l_base5 = "Più giochi, più chilometri ottieni!";
                l_base6 = "Ottieni un potenziamento di Neon con unicash e imposta l'orologio per aumentare le entrate.";
                l_base7 = "Weekend Getaway è un ottimo modo per godere di 48 ore di bonus sul reddito inattivo.";
                l_base8 = "Lo sapevi che i membri del Jet Set Club ottengono il bonus sulle entrate?";
                l_base9 = "Più jet possiedi, più bonus di reddito inattivo ottieni!";
                l_base10 = "Unisciti al Jet Set Club gratuitamente e incassa il tuo chilometraggio!";
                l_base11 = "Dacci le tue idee o feedback!";
                l_base12 = "Hai bisogno di aiuto con il gioco? DM noi su Instagram @examplegamestudio!";
                break;
            case SystemLanguage.Japanese:
                l_Welcome = "Welcome to Idle Fruit Island!";
                l_WelcomeBack = "Welcome back to Idle Fruit Island!";
                l_CheckStore = "We have a great deal for you! Check out our V.I.P zone!";
                l_CheckStore2 = "You can get tedtokens at our V.I.P zone!";
                l_CheckStore3 = "Need some caffeine? Espresso Boost makes everyone stay awake!";
                l_CheckStore4 = "Triple Espresso is the way to go for workaholics!";
                l_DoubleWithBoost = "Double your idle revenue with ad watching!";
                l_DoubleWithBoost2 = "Boost! is an easy way to get revenue bonus.";
                l_DoubleWithBoost3 = "Fill up the gauge of Boost! by simply watching an ad.";
                l_NeonBoostsAvailable = "You have Neon boosts available to use!";
                l_ManagerPromotionReady = "A manager is ready for a promotion!";
                l_PleaseShare = "Share Idle Fruit Island with friends!";
                l_Rate = "Don't forget to rate Idle Fruit Island!" + '\n' + "★★★★★";

                l_base = "Give managers a quick boost with unicash or ad watching!";
                l_base2 = "You can promote managers or fire them!";
                l_base3 = "Instant Multiplier doubles your fortune instantly.";
                l_base4 = "Cockpit Master triples your neon boost and instant multiplier effect.";
                l_base5 = "The more you play, the more mileage you get!";
                l_base6 = "Get a Neon boost with unicash and set the clock to tick the revenue up.";
                l_base7 = "Weekend Getaway is a great way to enjoy 48 hours of idle revenue bonus.";
                l_base8 = "Did you know that Jet Set Club members get idle revenue bonus?";
                l_base9 = "The more jets you own, the more idle revenue bonus you get!";
                l_base10 = "Join the Jet Set Club for free and cash out your mileage!";
                l_base11 = "Give us your ideas or feedback!";
                l_base12 = "Need help with the game? DM us on Instagram @examplegamestudio!";
                break;
            case SystemLanguage.Korean:
                l_Welcome = "Welcome to Idle Fruit Island!";
                l_WelcomeBack = "Welcome back to Idle Fruit Island!";
                l_CheckStore = "We have a great deal for you! Check out our V.I.P zone!";
                l_CheckStore2 = "You can get tedtokens at our V.I.P zone!";
                l_CheckStore3 = "Need some caffeine? Espresso Boost makes everyone stay awake!";
                l_CheckStore4 = "Triple Espresso is the way to go for workaholics!";
                l_DoubleWithBoost = "Double your idle revenue with ad watching!";
                l_DoubleWithBoost2 = "Boost! is an easy way to get revenue bonus.";
                l_DoubleWithBoost3 = "Fill up the gauge of Boost! by simply watching an ad.";
                l_NeonBoostsAvailable = "You have Neon boosts available to use!";
                l_ManagerPromotionReady = "A manager is ready for a promotion!";
                l_PleaseShare = "Share Idle Fruit Island with friends!";
                l_Rate = "Don't forget to rate Idle Fruit Island!" + '\n' + "★★★★★";

                l_base = "Give managers a quick boost with unicash or ad watching!";
                l_base2 = "You can promote managers or fire them!";
                l_base3 = "Instant Multiplier doubles your fortune instantly.";
                l_base4 = "Cockpit Master triples your neon boost and instant multiplier effect.";
                l_base5 = "The more you play, the more mileage you get!";
                l_base6 = "Get a Neon boost with unicash and set the clock to tick the revenue up.";
                l_base7 = "Weekend Getaway is a great way to enjoy 48 hours of idle revenue bonus.";
                l_base8 = "Did you know that Jet Set Club members get idle revenue bonus?";
                l_base9 = "The more jets you own, the more idle revenue bonus you get!";
                l_base10 = "Join the Jet Set Club for free and cash out your mileage!";
                l_base11 = "Give us your ideas or feedback!";
                l_base12 = "Need help with the game? DM us on Instagram @examplegamestudio!";
                break;
            case SystemLanguage.Chinese:
                l_Welcome = "Welcome to Idle Fruit Island!";
                l_WelcomeBack = "Welcome back to Idle Fruit Island!";
                l_CheckStore = "We have a great deal for you! Check out our V.I.P zone!";
                l_CheckStore2 = "You can get tedtokens at our V.I.P zone!";
                l_CheckStore3 = "Need some caffeine? Espresso Boost makes everyone stay awake!";
                l_CheckStore4 = "Triple Espresso is the way to go for workaholics!";
                l_DoubleWithBoost = "Double your idle revenue with ad watching!";
                l_DoubleWithBoost2 = "Boost! is an easy way to get revenue bonus.";
                l_DoubleWithBoost3 = "Fill up the gauge of Boost! by simply watching an ad.";
                l_NeonBoostsAvailable = "You have Neon boosts available to use!";
                l_ManagerPromotionReady = "A manager is ready for a promotion!";
                l_PleaseShare = "Share Idle Fruit Island with friends!";
                l_Rate = "Don't forget to rate Idle Fruit Island!" + '\n' + "★★★★★";

                l_base = "Give managers a quick boost with unicash or ad watching!";
                l_base2 = "You can promote managers or fire them!";
                l_base3 = "Instant Multiplier doubles your fortune instantly.";
                l_base4 = "Cockpit Master triples your neon boost and instant multiplier effect.";
                l_base5 = "The more you play, the more mileage you get!";
                l_base6 = "Get a Neon boost with unicash and set the clock to tick the revenue up.";
                l_base7 = "Weekend Getaway is a great way to enjoy 48 hours of idle revenue bonus.";
                l_base8 = "Did you know that Jet Set Club members get idle revenue bonus?";
                l_base9 = "The more jets you own, the more idle revenue bonus you get!";
                l_base10 = "Join the Jet Set Club for free and cash out your mileage!";
                l_base11 = "Give us your ideas or feedback!";
                l_base12 = "Need help with the game? DM us on Instagram @examplegamestudio!";
                break;
            // English lines for all languages without their own case. The Japanese, Korean and
            // Chinese cases set exactly the same strings.
            default:
                l_Welcome = "Welcome to Idle Fruit Island!";
                l_WelcomeBack = "Welcome back to Idle Fruit Island!";
                l_CheckStore = "We have a great deal for you! Check out our V.I.P zone!";
                l_CheckStore2 = "You can get tedtokens at our V.I.P zone!";
                l_CheckStore3 = "Need some caffeine? Espresso Boost makes everyone stay awake!";
                l_CheckStore4 = "Triple Espresso is the way to go for workaholics!";
                l_DoubleWithBoost = "Double your idle revenue with ad watching!";
                l_DoubleWithBoost2 = "Boost! is an easy way to get revenue bonus.";
                l_DoubleWithBoost3 = "Fill up the gauge of Boost! by simply watching an ad.";
                l_NeonBoostsAvailable = "You have Neon boosts available to use!";
                l_ManagerPromotionReady = "A manager is ready for a promotion!";
                l_PleaseShare = "Share Idle Fruit Island with friends!";
                l_Rate = "Don't forget to rate Idle Fruit Island!" + '\n' + "★★★★★";

                l_base = "Give managers a quick boost with unicash or ad watching!";
                l_base2 = "You can promote managers or fire them!";
                l_base3 = "Instant Multiplier doubles your fortune instantly.";
                l_base4 = "Cockpit Master triples your neon boost and instant multiplier effect.";
                l_base5 = "The more you play, the more mileage you get!";
                l_base6 = "Get a Neon boost with unicash and set the clock to tick the revenue up.";
                l_base7 = "Weekend Getaway is a great way to enjoy 48 hours of idle revenue bonus.";
                l_base8 = "Did you know that Jet Set Club members get idle revenue bonus?";
                l_base9 = "The more jets you own, the more idle revenue bonus you get!";
                l_base10 = "Join the Jet Set Club for free and cash out your mileage!";
                l_base11 = "Give us your ideas or feedback!";
                l_base12 = "Need help with the game? DM us on Instagram @examplegamestudio!";
                break;
        }
    }

    /// <summary>
    /// Writes the seven settings labels' text for the current language, then sets their font.
    /// Unlike the main switch in SetLanguage, the font is applied once after the switch for all
    /// seven labels, because it does not vary with Language.
    /// </summary>
    private void SetSettings()
    {
        // Local copy of the settings font. Changing this one line switches the font of all seven
        // settings labels.
        Font f = Noteworthy;

        // Every branch sets all seven texts. Only the Dutch branch uses a translated word for the
        // sound label; the others keep "Sound".
        switch (Language)
        {
            case SystemLanguage.Dutch:
                SoundSettingsText.text = "Geluid";
                RateSettingsText.text = "Als je onze game leuk vond, geef een rating!";
                FeedbackSettingsText.text = "Geef ons jouw feedback!";
                FacebookSettingsText.text = "Like ons op Facebook!";
                TwitterSettingsText.text = "Tweet ons!";
                InstagramSettingsText.text = "Volg ons op Instagram!";
                ShareSettingsText.text = "Deel met friends!";
                break;
            case SystemLanguage.German:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "Wenn dir unser Spiel gefallen hat, Rate uns bitte!";
                FeedbackSettingsText.text = "Bitte geben Sie uns ein Feedback!";
                FacebookSettingsText.text = "Like uns auf Facebook!";
                TwitterSettingsText.text = "Twittern Sie uns!";
                InstagramSettingsText.text = "Folge uns auf Instagram!";
                ShareSettingsText.text = "Mit Freunden teilen!";
                break;
            case SystemLanguage.French:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "Si vous avez aimé notre jeu, évaluez-nous!";
                FeedbackSettingsText.text = "S'il vous plaît nous donner un retour!";
                FacebookSettingsText.text = "Aimez-nous sur facebook!";
                TwitterSettingsText.text = "Tweet nous!";
                InstagramSettingsText.text = "Suis nous sur instagram!";
                ShareSettingsText.text = "Partager avec des amis!";
                break;
            case SystemLanguage.Spanish:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "Si te gustó nuestro juego, por favor califícanos!";
                FeedbackSettingsText.text = "Por favor, danos un comentario!";
                FacebookSettingsText.text = "¡Al igual que nosotros en Facebook!";
                TwitterSettingsText.text = "Tweet nosotros!";
                InstagramSettingsText.text = "¡Síguenos en Instagram!";
                ShareSettingsText.text = "¡Compartir con amigos!";
                break;
            case SystemLanguage.Italian:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "Se ti è piaciuto il nostro gioco, ti preghiamo di votare!";
                FeedbackSettingsText.text = "Si prega di darci un feedback!";
                FacebookSettingsText.text = "Come noi su Facebook!";
                TwitterSettingsText.text = "Tweet noi!";
                InstagramSettingsText.text = "Seguici su Instagram!";
                ShareSettingsText.text = "Condividere con gli amici!";
                break;
            case SystemLanguage.Japanese:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "If you liked our game, please rate us!";
                FeedbackSettingsText.text = "Please give us a feedback!";
                FacebookSettingsText.text = "Like us on Facebook!";
                TwitterSettingsText.text = "Tweet us!";
                InstagramSettingsText.text = "Follow us on Instagram!";
                ShareSettingsText.text = "Share with friends!";
                break;
            case SystemLanguage.Korean:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "If you liked our game, please rate us!";
                FeedbackSettingsText.text = "Please give us a feedback!";
                FacebookSettingsText.text = "Like us on Facebook!";
                TwitterSettingsText.text = "Tweet us!";
                InstagramSettingsText.text = "Follow us on Instagram!";
                ShareSettingsText.text = "Share with friends!";
                break;
            case SystemLanguage.Chinese:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "If you liked our game, please rate us!";
                FeedbackSettingsText.text = "Please give us a feedback!";
                FacebookSettingsText.text = "Like us on Facebook!";
                TwitterSettingsText.text = "Tweet us!";
                InstagramSettingsText.text = "Follow us on Instagram!";
                ShareSettingsText.text = "Share with friends!";
                break;
            // English settings texts for all languages without their own case, identical to the
            // Japanese, Korean and Chinese cases.
            default:
                SoundSettingsText.text = "Sound";
                RateSettingsText.text = "If you liked our game, please rate us!";
                FeedbackSettingsText.text = "Please give us a feedback!";
                FacebookSettingsText.text = "Like us on Facebook!";
                TwitterSettingsText.text = "Tweet us!";
                InstagramSettingsText.text = "Follow us on Instagram!";
                ShareSettingsText.text = "Share with friends!";
                break;
        }

        // These run for every language after the switch. A null settings label throws here or in
        // the switch, before SetLanguage reaches its main switch.
        SoundSettingsText.font = f;
        RateSettingsText.font = f;
        FeedbackSettingsText.font = f;
        FacebookSettingsText.font = f;
        TwitterSettingsText.font = f;
        InstagramSettingsText.font = f;
        ShareSettingsText.font = f;
    }

}
