/*
 * Drives a two-game information viewer with three pages per game: pages 0 and 1 show descriptive
 * text and page 2 a numbered rule list, in Malay or English per languageHandler.langToggle. Button
 * handlers registered in Start only change state: selected game, page number, visibility and the
 * rebuild flag. Update redraws everything from that state each frame through displayInformation,
 * shows or hides the canvas, and rebuilds the rule string when a game is opened or the language
 * changes. The rule text is built once into gameRule and reused until the next rebuild.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class historyScript : MonoBehaviour
{

    /// <summary>
    /// Highest page index, where nextPage stops. displayInformation indexes the three-entry page
    /// title arrays with the page number, so this must stay at most 2.
    /// </summary>
    [SerializeField] private int maxPage = 2;

    //Game Information
    [SerializeField] private string[] gameName = { "Tarik Upih", "Galah Panjang" };

    //Tarik Upih
    [SerializeField] private string[] TUgameRuleListMY =
    {
        "Seorang peserta akan menjadi penarik, sementara seorang lagi sebagai penunggang duduk atas upih.",
        "Peserta yang sampai di garisan penamat dikira sebagai pemenang.",
        "Peserta perlu mengulang semula permainan sekiranya penunggangnya jatuh dariupih sebelum sampai ke garisan penamat.",
        "Penunggang tidak dibenarkan untuk membantu penarik semasa pertandingan.",
        "Peserta yang mengganggu dan memasuki kawasan pihak lawan akan dikeluarkan dari pertandingan.",
        "Peserta tidak dibenarkan menukar pasangan sebelum sampai ke garisan.",
        "Peserta pertama perlu menunggu wisel ditiup sebelum memulakan permainan.",
        "Penunggang dilarang sama sekali berdiri ketika permainan sedang berjalan."
    };

    /// <summary>
    /// Rule lists are paired by game (TU for gameSelector 0, GP otherwise) and language (MY when
    /// getLang is true, EN otherwise). generateGameRule numbers the entries from 1 in array order.
    /// Being serialized, the values saved on the component in the scene replace these initialisers.
    /// </summary>
    [SerializeField] private string[] TUgameRuleListEN =
    {
        "One participant will be a puller, while the other as a rider sits on the turf.",
        "Participants who reach the finish line are counted as winners.",
        "The participant will have to redo the game if the rider falls from the boil before reaching the finish line.",
        "Riders are not allowed to help the puller during the competition.",
        "Participants who interfere and enter the opponent's area will be removed from the competition.",
        "Participants are not allowed to change pairs before reaching the line.",
        "The first participant will have to wait for the whistle to be blown before starting the game.",
        "Riders are strictly prohibited from standing when the game is in progress."
    };

    //Galah Panjang
    [SerializeField] private string[] GPgameRuleListMY =
    {
        "Jika penjaga gelanggang dapat menyentuh anak buah, maka anak buah akan mati atau tamat gilirannya bermain dan dikehendaki keluar gelanggang.",
        "Jika penjaga gelanggang menyentuh ketua, maka seluruh ahli penempuh akan tamat giliran dan akan bertukar giliran antara penjaga dan penempuh."
    };

    [SerializeField] private string[] GPgameRuleListEN =
    {
        "If the court keeper can touch the men, then the men will die or end their turn to play and are required to leave the ring.",
        "If the ringkeeper touches the head, then the entire member of the walkout will end the turn and will exchange turns between the guard and the passer."
    };

    //Information
    [SerializeField] private string[] TUinformationTextMY = 
    {
        "Tarik upih merupakan sejenis permainan kanak-kanak yang dimainkan oleh kanak-kanak di beberapa negara ASEAN. Upih pinang adalah pelepah/pangkal daun pokok Pinang. Lazimnya apabila pelepah ini tua, ia akan luruh atau jatuh ke tanah. Ketika pelepah ini jatuh ia masih berguna. Daun pinang dari pelepah itu akan dibuang dan dijadikan hulu atau tempat untuk menarik upih tersebut. Selain pelapah pinang, pelepah kelapa juga digunakan.",
        "Upih ini mesti dimain dengan dua orang atau lebih. Seorang mesti menjadi tukang tarik dan seorang lagi duduk di atas upih. Upih tersebut boleh dinaiki oleh seorang, dua orang, tiga orang atau berapa sahaja asalkan muat dan bergantung kepada saiz upih yang luruh itu. Biasanya muat setakat seorang dua sahaja. Biasanya yang lebih tua atau kuat akan menjadi penarik, sementara yang kecil menjadi penunggangnya. Setiap ahli diwajibkan menarik setiap ahli kumpulan dimana peserta pertama akan menarik peserta kedua dari titik permulaan sehingga ke garisan penamat dan mereka akan bertukar peranan. Peserta kedua akan menarik peserta pertama ke garisan permulaan semula dan ini dianggap sebagai satu pusingan. Maka seterusnya ahli kumpulan yang lain akan meneruskan permainan sehingga semua ahli telah melakukan aktiviti."
    };

    /// <summary>
    /// Each information array needs at least two entries, one for page 0 and one for page 1, since
    /// displayInformation indexes them directly by page number.
    /// </summary>
    [SerializeField] private string[] GPinformationTextMY =
    {
        "Galah panjang adalah sejenis permainan tradisional yang dimainkan di atas gelanggang yang dilakar di atas tanah kosong. Gelanggang yang dibuat mengandungi 2 lajur dan beberapa baris bergantung kepada bilangan pemain. Jika pihak menempuh gelanggang mempunyai kebijaksanaan menempuh gelanggang, maka mereka boleh menang dengan mudah.",
        "Cara permainan galah panjang tidaklah sesukar mana tapi ia dapat menguji kepintaran, kecekapan dan kepantansan setiap pemain.Gelanggang galah panjang di lakar diatas tanah yang lapang. Panjang dan lebar bergantung kepada pelukis garisan dan bilangan pemain. Selalunya satu petak galah panjang berukuran lebih kurang 2 meter x 1.5 meter. Selepas pemilihan dilakukan, setiap kumpulan akan melakukan pemilihan ketua. Ketua dari kedua-dua kumpulan akan mengundi siapa yang menjaga gelanggan dan siapa yang menempuh gelanggang. Selepas penentuan, kumpulan yang menjaga gelanggang akan menjaga gelanggang dengan berpijak diatas garisan yang dilukis tadi. Ketua akan menjaga garisan tengah dan bebas pergi kemana-mana garisan depan atau belakang. Kumpulan menempuh gelanggang akan berkumpul di depan, seterusnya ketua akan menyapakan tangannya dengan ketua pihak lawan. Seterusnya mereka berlari masuk ke dalam gelanggang."
    };

    //English Information
    [SerializeField] private string[] TUinformationTextEN =
    {
        "Pull upih is a type of children's game played by children in some ASEAN countries. Upih betel nut is the frond / base leaf of the Penang tree. Usually when these fronds are old, they fall off or fall to the ground. When this frond fell he was still useful. The betel nut leaves from the frond will be removed and used upstream or a place to attract the weed. In addition to betel nut, coconut fronds are also used.",
        "This seed must be played with two or more people. One must be a puller and the other sits on the turf. The weave can be boarded by one person, two people, three people or how long as it fits and depends on the size of the deciduous upears. Usually fit as far as one or two only. Usually the older or stronger will be the puller, while the small one becomes the rider. Each member is obliged to attract each member of the group where the first participant will draw the second participant from the starting point up to the finish line and they will switch roles. The second participant will draw the first participant to the restart line and this is considered a round. Then the other members of the group will continue the game until all members have done the activity."
    };

    [SerializeField] private string[] GPinformationTextEN =
    {
        "Long poles are a traditional game played on a court sketched on empty ground. The created court contains 2 columns and several rows depending on the number of players. If the party in the ring has the wisdom to go through the ring, then they can easily win.",
        "A long pole court is sketched on the open ground. The length and width depend on the line painter and the number of players. Often one pole compartment measuring approximately 2 meters x 1.5 meters.After the selection is done, each group will conduct the selection of the head. Leaders from both groups will vote on who is in charge of the ring and who is in the ring.After the determination, the group guarding the ring will guard the ring by stepping on the line drawn earlier. The Chiefs will keep the center line and free to go to any front or back line.The group in the ring will gather in front, next the leader will stroke his hand with the head of the opponent. Next they ran into the ring.The guard will guard his area so that the passer does not cross the line he guards."
    };


    //Page Information
    [SerializeField] private string[] pageInfoTextEN =
    {
        "History",
        "How To Play",
        "Game Rules"
    };

    /// <summary>
    /// Unlike the other text arrays this one is static and not serialized, so only this initialiser
    /// sets the Malay page titles. Its entries line up with pageInfoTextEN by page number.
    /// </summary>
    private static string[] pageInfoTextMY =
    {
        "Sejarah",
        "Cara Permainan",
        "Peraturan Permainan"
    };
    /// <summary>
    /// Index 0 is used when getLang is false and index 1 when it is true.
    /// </summary>
    [SerializeField] private string[] backButtonLang =
    {
        "Back",
        "Kembali"
    };

    [SerializeField] public languageHandler languageHandler;
    /// <summary>
    /// Last language value taken from languageHandler, true selecting the Malay texts. Update
    /// compares it against the handler to detect a change.
    /// </summary>
    private bool getLang;
    [SerializeField] public GameObject historyCanvas;
    [SerializeField] public TextMeshProUGUI gameNameText; 
    [SerializeField] public TextMeshProUGUI informationText;
    /// <summary>
    /// Captured once in Start; displayInformation writes it back every frame before any rules-page
    /// override.
    /// </summary>
    private float informationFontSize;
    [SerializeField] public TextMeshProUGUI pageInfoText;
    [SerializeField] public TextMeshProUGUI backButton;

    [SerializeField] public Button openGameHistoryTU;

    [SerializeField] public Button openGameHistoryGP;

    [SerializeField] public Button navigateNext;
    [SerializeField] public Button navigatePrevious;

    [SerializeField] public Button closeHistory;

    /// <summary>
    /// 0 selects the TU arrays and any other value the GP branches. gameName is indexed directly
    /// with it, so it must stay 0 or 1.
    /// </summary>
    private int gameSelector = 0;
    /// <summary>
    /// Raised when the rule text must be rebuilt; Update consumes it after its language check.
    /// </summary>
    private bool refreshGame = false;
    /// <summary>
    /// Current page, from 0 to maxPage; refresh puts it back to 0.
    /// </summary>
    private int pageNumber;

    private bool toggleGameHistory = false;

    /// <summary>
    /// Concatenated, numbered rules for the current game and language. generateGameRule appends to
    /// it, so every rebuild must start from an empty string.
    /// </summary>
    private string gameRule;

    //Display Information
    void displayInformation()
    {
        // Runs on every Update even while the canvas is hidden, so every field it reads must be
        // valid from the first frame; gameSelector and pageNumber both start at 0.
        gameNameText.text = gameName[gameSelector];
        informationText.fontSize = informationFontSize;

        if (gameSelector == 0) 
        {
            if (getLang)
            {
                // Pages 0 and 1 index the information array with the page number; any higher page
                // falls to the rules text.
                switch (pageNumber)
                {
                    case int n when (n <= 1):
                        {
                            informationText.text = TUinformationTextMY[pageNumber];
                            break;
                        }
                    default:
                        {
                            informationText.text = gameRule;
                            // Only the rules page sets a smaller font; the other pages get back
                            // the size the text had at start.
                            informationText.fontSize = 0.35f;
                            break;
                        }
                            
                }

                // The page title is indexed by page number as well, so pageNumber must stay within
                // the three titles.
                pageInfoText.text = pageInfoTextMY[pageNumber];
                backButton.text = backButtonLang[1];
            }
            else
            {
                switch (pageNumber)
                {
                    case int n when (n <= 1):
                        {
                            informationText.text = TUinformationTextEN[pageNumber];
                            break;
                        }
                    default:
                        {
                            informationText.text = gameRule;
                            informationText.fontSize = 0.35f;
                            break;
                        }
                }

                pageInfoText.text = pageInfoTextEN[pageNumber];
                backButton.text = backButtonLang[0];
            }
        }
        else
        {
            if (getLang)
            {
                switch (pageNumber)
                {
                    case int n when (n <= 1):
                        {
                            informationText.text = GPinformationTextMY[pageNumber];
                            break;
                        }
                    default:
                        {
                            informationText.text = gameRule;
                            informationText.fontSize = 0.35f;
                            break;
                        }
                        

                }

                pageInfoText.text = pageInfoTextMY[pageNumber];
                backButton.text = backButtonLang[1];
            }
            else
            {
                switch (pageNumber)
                {
                    case int n when (n <= 1):
                        {
                            informationText.text = GPinformationTextEN[pageNumber];
                            break;
                        }
                    default:
                        {
                            informationText.text = gameRule;
                            informationText.fontSize = 0.35f;
                            break;
                        }
                }

                pageInfoText.text = pageInfoTextEN[pageNumber];
                backButton.text = backButtonLang[0];
            }
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // Read before any redraw changes it, so it holds the size set up on the component.
        informationFontSize = informationText.fontSize;
        navigateNext.onClick.AddListener(nextPage);
        navigatePrevious.onClick.AddListener(previousPage);
        closeHistory.onClick.AddListener(closeHistorybtn);
        openGameHistoryTU.onClick.AddListener(openAsTU);
        openGameHistoryGP.onClick.AddListener(openAsGP);
    }

    /// <summary>
    /// Sets the game and the title's font size, then opens at page 0 with a freshly built rule
    /// list.
    /// </summary>
    private void openAsTU()
    {
        gameSelector = 0;
        gameNameText.fontSize = 36;
        openGameHistoryPage();
        
    }

    private void openAsGP()
    {
        gameSelector = 1;
        gameNameText.fontSize = 28;
        openGameHistoryPage();
    }
    private void openGameHistoryPage()
    {
        toggleGameHistory = true;
        refresh();
    }

    /// <summary>
    /// Only hides the canvas; the page and rule text persist until the next open calls refresh.
    /// </summary>
    private void closeHistorybtn()
    {
        toggleGameHistory = false;
    }

    void refresh()
    {
        // Clearing gameRule and raising refreshGame lets the next Update rebuild the rules for the
        // newly selected game instead of appending to the old list.
        refreshGame = true;
        pageNumber = 0;
        gameRule = "";
    }

    void generateGameRule()
    {
        if (gameSelector == 0)
        {
            if (getLang)
            {
                // Each entry becomes one line prefixed by its 1-based number. For example, the two
                // English GP rules give "[1] If the court keeper..." on the first line and "[2] If
                // the ringkeeper..." on the second, each ending in a newline.
                for (int i = 0; i < TUgameRuleListMY.Length; i++)
                {
                    int u = i + 1;
                    gameRule = (gameRule + ("[" + u.ToString() + "]") + " " + TUgameRuleListMY[i] + "\n");
                }
            }
            else
            {
                for (int i = 0; i < TUgameRuleListEN.Length; i++)
                {
                    int u = i + 1;
                    gameRule = (gameRule + ("[" + u.ToString() + "]") + " " + TUgameRuleListEN[i] + "\n");
                }
            }
        }
        else
        {
            if (getLang)
            {
                for (int i = 0; i < GPgameRuleListMY.Length; i++)
                {
                    int u = i + 1;
                    gameRule = (gameRule + ("[" + u.ToString() + "]") + " " + GPgameRuleListMY[i] + "\n");
                }
            }
            else
            {
                for (int i = 0; i < GPgameRuleListEN.Length; i++)
                {
                    int u = i + 1;
                    gameRule = (gameRule + ("[" + u.ToString() + "]") + " " + GPgameRuleListEN[i] + "\n");
                }
            }
        }
    }
    //Navigate throught the pages
    void nextPage()
    {
        // At maxPage the index is left unchanged; otherwise it steps up by one. With maxPage 2,
        // repeated presses go 0, 1, 2, 2.
        switch (pageNumber)
        {
            case var n when (pageNumber == maxPage):
                {
                    pageNumber = maxPage;
                    break;
                }
            default:
                {
                    pageNumber++;
                    break;
                }
        }
    }
    void previousPage()
    {
        // Stops at 0 so the page index never goes negative.
        switch (pageNumber)
        {
            case 0:
                {
                    pageNumber = 0;
                    break;
                }
            default:
                {
                    pageNumber--;
                    break;
                }
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Drawing happens before the language check below, so after a language change the new
        // texts appear on the following frame.
        displayInformation();

        historyCanvas.SetActive(toggleGameHistory);

        // A language change rebuilds the rule list, so an open rules page follows it.
        if (getLang != languageHandler.langToggle)
        {
            refreshGame = true;
            gameRule = "";
        }
        // Stored after the comparison so a change is seen on one frame only. Since getLang starts
        // false, a true toggle on the first frame also triggers a rebuild.
        getLang = languageHandler.langToggle;

        if (refreshGame)
        {
            // Runs in the same frame as the refresh or language change, using the just-updated
            // getLang and current gameSelector, so the next draw shows the matching list.
            generateGameRule();
            refreshGame = false;
        }
    }
}
