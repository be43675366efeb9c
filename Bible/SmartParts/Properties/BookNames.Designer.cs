using Bible.Core.Common;
using Bible.Core.Enums;
using System.Collections.Generic;

namespace Bible.SmartParts.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed class BookNames : global::System.Configuration.ApplicationSettingsBase {
        
        private static BookNames defaultInstance = ((BookNames)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new BookNames())));

        private List<string> _shortBookNames = null;

        private List<string> _shortBookNames2 = null;

        private List<string> _shortBookNames3 = null;

        private List<string> _mediumBookNames = null;

        private static readonly int[] chaptersPerBook = new int[] { 50,  40,  27,  36,  34,  24,  21,   4,  31,  24,  22,  25,  29,  36,  10,  13,  10,  42, 150,  31,  12,   8,  66,  52,   5,  48,  12,  14,   3,   9,   1,   4,   7,   3,   3,   3,   2,  14,   4,  28,  16,  24,  21,  28,  16,  16,  13,   6,   6,   4,   4,   5,   3,   6,   4,   3,   1,  13,   5,   5,   3,   5,   1,   1,   1,  22 };

        private static List<BookPickerInfo> _BookPickerInfo = null;

        public List<BookPickerInfo> BindableBookNames
        {
            get
            {
                if (_BookPickerInfo == null)
                {
                    lock (defaultInstance)
                    {
                        if (_BookPickerInfo != null) return _BookPickerInfo;

                        List<BookPickerInfo> bookPickerInfo = new List<BookPickerInfo>();

                        int bookCounter = 0;

                        foreach (string shortName in ShortBookNamesString.Split(','))
                            bookPickerInfo.Add(
                                new BookPickerInfo
                                    (
                                        shortName,
                                        LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[bookCounter],
                                        chaptersPerBook[bookCounter++]
                                )
                            );

                        _BookPickerInfo = bookPickerInfo;
                    }
                }

                return _BookPickerInfo;
            }
        }

        public int[] ChaptersPerBook
        {
            get
            {
                return chaptersPerBook;
            }
        }

        public List<string> ShortBookNames
        {
            get
            {
                if (_shortBookNames == null)
                {
                    lock (defaultInstance)
                    {
                        if (_shortBookNames == null)
                            _shortBookNames = new List<string>(ShortBookNamesString.Split(','));
                    }
                }

                return _shortBookNames;
            }
        }

        public List<string> ShortBookNames2
        {
            get
            {
                if (_shortBookNames2 == null)
                {
                    lock (defaultInstance)
                    {
                        if (_shortBookNames2 == null)
                            _shortBookNames2 = new List<string>(ShortBookNames2String.Split(','));
                    }
                }

                return _shortBookNames2;
            }
        }

        public List<string> ShortBookNames3
        {
            get
            {
                if (_shortBookNames3 == null)
                {
                    lock (defaultInstance)
                    {
                        if (_shortBookNames3 == null)
                            _shortBookNames3 = new List<string>(ShortBookNames3String.Split(','));
                    }
                }

                return _shortBookNames3;
            }
        }

        public List<string> MediumBookNames
        {
            get
            {
                if (_mediumBookNames == null)
                {
                    lock (defaultInstance)
                    {
                        if (_mediumBookNames == null)
                            _mediumBookNames = new List<string>(MediumBookNamesString.Split(','));
                    }
                }

                return _mediumBookNames;
            }
        }

        public string[] LongBookNames(LanguageType language)
        {
            string[] result;

            lock (defaultInstance)
            {
                switch (language)
                {
                    case LanguageType.French:
                        result = French.Split(',');
                        break;
                    case LanguageType.Dutch:
                        result = Dutch.Split(',');
                        break;
                    case LanguageType.German:
                        result = German.Split(',');
                        break;
                    case LanguageType.Spanish:
                        result = Spanish.Split(',');
                        break;
                    case LanguageType.Italian:
                        result = Italian.Split(',');
                        break;
                    case LanguageType.Norwegian:
                        result = Norwegian.Split(',');
                        break;
                    case LanguageType.Danish:
                        result = Danish.Split(',');
                        break;
                    case LanguageType.Swedish:
                        result = Swedish.Split(',');
                        break;
                    case LanguageType.Portuguese:
                        result = Portuguese.Split(',');
                        break;
                    case LanguageType.Finnish:
                        result = Finnish.Split(',');
                        break;
                    case LanguageType.Afrikaans:
                        result = Afrikaans.Split(',');
                        break;
                    case LanguageType.Indonesian:
                        result = Indonesian.Split(',');
                        break;
                    default:
                        result = English.Split(',');
                        break;
                }
            }

            return result;
        }

        public static BookNames Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GEN,EXOD,LEV,NUM,DEUT,JOSH,JUDG,RUTH,1SAM,2SAM,1KGS,2KGS,1CHRON,2CHRON,EZRA,NEH,ESTH,JOB" +
            ",PS,PROV,ECC,SONG,ISA,JER,LAM,EZEK,DAN,HOSE,JOEL,AMOS,OBAD,JONAH,MICAH,NAHUM,HA" +
            "B,ZEPH,HAG,ZECH,MAL,MATT,MARK,LUKE,JOHN,ACTS,ROM,1COR,2COR,GAL,EPH,PHIL,COL,1TH" +
            "ES,2THES,1TIM,2TIM,TIT,PHILEM,HEB,JAS,1PET,2PET,1JOHN,2JOHN,3JOHN,JUDE,REV")]
        public string MediumBookNamesString {
            get {
                return ((string)(this["MediumBookNamesString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GE,EX,LE,NU,DE,JOS,JUD,RU,1SA,2SA,1KI,2KI,1CH,2CH,EZR,NE,ES,JOB,PS,PR,EC,SO,IS" +
            "A,JER,LA,EZE,DA,HO,JOE,AM,OB,JON,MIC,NA,HAB,ZEP,HAG,ZEC,MAL,MT,MR,LU,JOH,AC,RO" +
            ",1CO,2CO,GA,EPH,PHP,COL,1TH,2TH,1TI,2TI,TIT,PHM,HEB,JAS,1PE,2PE,1JO,2JO,3JO,JUD" +
            "E,RE")]
        public string ShortBookNamesString {
            get {
                return ((string)(this["ShortBookNamesString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gen,exo,lev,num,de,jos,jud,rut,1sa,2sa,1ki,2ki,1ch,2ch,exr,nem,est,job,psm,pro" +
            ",ecc,sos,is,jer,lam,eze,dan,hos,joe,amo,obd,jon,mic,nam,hab,zep,hag,zec,mal,mat" +
            ",mk,luk,john,act,rom,1co,2co,Gal,Eph,Php,Col,1th,2th,1ti,2ti,Tit,Phm,Heb,Jas,1pe" +
            ",2pe,1jo,2jo,3jo,Jude,Rev")]
        public string ShortBookNames2String {
            get {
                return ((string)(this["ShortBookNames2String"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Genesis,Exodus,Leviticus,Numbers,Deuteronomy,Joshua,Judges,Ruth,I Samuel,II S" +
            "amuel,I Kings,II Kings,I Chronicles,II Chronicles,Ezra,Nehemiah,Esther,Job,Psal" +
            "m,Proverbs,Ecclesiastes,Song of Solomon,Isaiah,Jeremiah,Lamentations,Ezekiel,Dan" +
            "iel,Hosea,Joel,Amos,Obadiah,Jonah,Micah,Nahum,Habakkuk,Zephaniah,Haggai,Zechariah" +
            ",Malachi,Matthew,Mark,Luke,John,Acts,Romans,I Corinthians,II Corinthians,Galatian" +
            "s,Ephesians,Philippians,Colossians,I Thessalonians,II Thessalonians,I Timothy,II " +
            "Timothy,Titus,Philemon,Hebrews,James,I Peter,II Peter,I John,II John,III John,Ju" +
            "de,Revelation")]
        public string LongBookNamesString {
            get {
                return ((string)(this["LongBookNamesString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Genèse,Exode,Lévitique,Nombres,Deutéronome,Josué,Juges,Ruth,1 Samuel,2 Samuel" +
            ",1 Rois,2 Rois,1 Chroniques,2 Chroniques,Esdras,Néhémie,Esther,Job,Psaumes,Prove" +
            "rbes,Ecclésiaste,Cantique,Esaïe,Jérémie,Lamentations,ezéchiel,Daniel,Osée,Joël,A" +
            "mos,Abdias,Jonas,Michée,Nahum,Habacuc,Sophonie,Aggée,Zacharie,Malachie,Matthieu," +
            "Marc,Luc,Jean,Actes,Romains,1 Corinthiens,2 Corinthiens,Galates,Ephésiens,Philipp" +
            "iens,Colossiens,1 Thessalonicien,2 Thessalonicien,1 Timothée ,2 Timothée,Tite,Ph" +
            "ilémon,Hébreux,Jacques,1 Pierre,2 Pierre,1 Jean,2 Jean,3 Jean,Jude,Apocalypse")]
        public string French {
            get {
                return ((string)(this["French"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Genesis,Exodus,Leviticus,Numeri,Deuteronomium,Jozua,Richteren,Ruth,1 Samuel,11 Samuel,1 Koningen,11 Koningen,1 Kronieken,11 Kronieken,Ezra,Nehemia,Esther,Job,Psalmen,Spreuken,Prediker,Hooglied,Jesaja,Jeremia,Klaagliederen,Ezechiel,Daniel,Hosea,Joel,Amos,Obadja,Jona,Micha,Nahum,Habakuk,Zefanja,Haggai,Zacharia,Maleachi,Mattheus,Marcus,Lucas,Johannes,Apostelen,Romeinen,1 Corinthiers,2 Corinthiers,Galaten,Efeziers,Filippenzen,Colossenzen,1 Thessalonicenzen,2 Thessalonicenzen,1 Timotheus,2 Timotheus,Titus,Filemon,Hebreeen,Jacobus,1 Petrus,2 Petrus,1 Johannes,2 Johannes,3 Johannes,Judas,Johannes")]
        public string Dutch {
            get {
                return ((string)(this["Dutch"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"1.Mose,2.Mose,3.Mose,4.Mose,5.Mose,Josua,Richter,Rut,1.Samuel,2.Samuel,1.Koenige,2.Koenige,1.Chronik,2.Chronik,Esra,Nehemia,Ester,Hiob,Psalm,Sprueche,Prediger,Hoholied,Jesaja,Jeremia,klagelieder,Hesekiel,Daniel,Hosea,Joel,Amos,Obadja,Jona,Micha,Nahum,Habakuk,Zephanja,Haggai,Sacharja,Maleachi,Matthaeus,Markus,Lukas,Johannes,Apostelgeschichte,Roemer,1.Korinther,2.Korinther,Galater,Epheser,Philipper,Kolosser,1.Thessalonicher,2.Thessalonicher,1.Timotheus,2.Timotheus,Titus,Philemon,Hebraeer,Jakobus,1.Petrus,2.Petrus,1.Johannes,2.Johannes,3.Johannes,Judas,Offenbarung")]
        public string German {
            get {
                return ((string)(this["German"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Génesis,Éxodo,Levítico,Números,Deuteronomio,Josué,Jueces,Rut,1 Samuel,2 Samuel" +
            ",1 Reyes,2 Reyes,1 Crónicas,2 Crónicas,Esdras,Nehemías,Ester,Job,Salmos,Proverbi" +
            "os,Eclesiastés,Cantares,Isaías,Jeremías,Lamentaciones,Ezequiel,Daniel,Oseas,Joel" +
            ",Amós,Abdías,Jonás,Miqueas,Nahúm,Habacuc,Sofonías,Hageo,Zacarías,Malaquías,Mateo," +
            "Marcos,Lucas,Juan,Hechos,Romanos,1 Corintios,2 Corintios,Gálatas,Efesios,Filipen" +
            "ses,Colosenses,1 Tesalonicenses,2 Tesalonicenses,1 Timoteo,2 Timoteo,Tito,Filemó" +
            "n,Hebreos,Santiago,1 Pedro,2 Pedro,1 Juan,2 Juan,3 Juan,Judas,Apocalipsis")]
        public string Spanish {
            get {
                return ((string)(this["Spanish"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Genesi,Esodo,Levitico,Numeri,Deuteronomio,Giosué,Giudici,Rut,1 Samuele,2 Samue" +
            "le,1 Re,2 Re,1 Cronache,2 Cronache,Esdra,Neemia,Ester,Giobbe,Salmi,Proverbi,Ecc" +
            "lesiaste,Cantico dei Cantici,Isaia,Geremia,Lamentazioni,Ezechiele,Daniele,Osea,G" +
            "ioele,Amos,Abdia,Giona,Michea,Nahum,Abacuc,Sofonia,Aggeo,Zaccaria,Malachia,Matte" +
            "o,Marco,Luca,Giovanni,Atti,Romani,1 Corinzi,2 Corinzi,Galati,Efesini,Filippesi,C" +
            "olossesi,1 Tessalonicesi,2 Tessalonicesi,1 Timoteo,2 Timoteo,Tito,Filemone,Ebrei," +
            "Giacomo,1 Pietro,2 Pietro,1 Giovanni,2 Giovanni,3 Giovanni,Giuda,Apocalisse")]
        public string Italian {
            get {
                return ((string)(this["Italian"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1 Mosebok,2 Mosebok,3 Mosebok,4 Mosebok,5 Mosebok,Josvasé,Dommernes,Ruts,1 Sa" +
            "muels,2 Samuel,1 Kongebok,2 Kongebok,1 Krønikebok,2 Krønikebok,Esras,Nehemias,Est" +
            "ers,Jobs,Salmenes,Salomos Ordsprog,Predikerens,Salomos høisang,Esaias,Jeremias,Kl" +
            "agesangene,Esekiel,Daniel,Hoseas,Joel,Amos,Obadias,Jonas,Mika,Nahum,Habakuk,Sefan" +
            "ias,Haggai,Sakarias,Malakias,Matteus,Markus,Lukas,Johannes,Apostlenes-gjerninge,R" +
            "omerne,1 Korintierne,2 Korintierne,Galaterne,Efeserne,Filippenserne,Kolossenserne" +
            ",1 Tessalonikerne,2 Tessalonikerne,1 Timoteus,2 Timoteus,Titus,Filemon,Hebreerne," +
            "Jakobs,1 Peters,2 Peters,1 Johannes,2 Johannes,3 Johannes,Judas,Apenbaring")]
        public string Norwegian {
            get {
                return ((string)(this["Norwegian"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1 Mosebog,2 Mosebog,3 Mosebog,4 Mosebog,5 Mosebog,Josua,Dommer,Rut,1 Samuel,2 S" +
            "amuel,Første Kongebog,Anden Kongebog,Første Krønikebog,Anden Krønikebog,Ezra,Neh" +
            "emias,Ester,Job,Salme,Ordsprogene,Prædikeren,Højsangen,Esajas,Jeremias,Klagesange" +
            "ne,Ezekiel,Daniel,Hoseas,Joel,Amos,Obadias,Jonas,Mikas,Nahum,Habakkuk,Zefanias,Ha" +
            "ggaj,Zakarias,Malakias,Matteus,Markus,Lukas,Johannes,Apostelenes gerninger,Romern" +
            "e,1 Korinterne,2 Korinterne,Galaterne,Efeserne,Filipperne,Kolossenserne,1 Tessalon" +
            "ikerne,2 Tessalonikerne,1 Timoteus,2 Timoteus,Titus,Filemon,Hebræerne,Jakob,1 Pet" +
            "er,2 Peter,1 Johannes,2 Johannes,3 Johannes,Judas,Aabenbaringen")]
        public string Danish {
            get {
                return ((string)(this["Danish"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1 Moseboken 1,2 Moseboken 2,3 Moseboken 3,4 Moseboken 4,5 Moseboken 5,Josua,Do" +
            "marboken,Rut,1 Samuelsboken,2 Samuelsboken,1 Kungaboken,2 Kungaboken,1 Krönik" +
            "eboken,2 Krönikeboken,Esra,Nehemja,Ester,Job,Psaltaren,Ordspråksboken,Predikaren" +
            ",Höga Visan,Jesaja,Jeremia,Klagovisorna,Hesekiel,Daniel,Hosea,Joel,Amos,Obadja,J" +
            "ona,Mika,Nahum,Habackuk,Sefanja,Haggai,Sakarja,Malaki,Matteusevangeliet   ,Markus" +
            "evangeliet,Lukasevangeliet,Johannesevangeliet,Apostlagärningarna,Romarbrevet,1 Ko" +
            "rinthierbrevet,2 Korinthierbrevet,Galaterbrevet,Efesierbrevet,Filipperbrevet,Kol" +
            "osserbrevet,1 Thessalonikerbrevet,2 Thessalonikerbrevet,1 Timotheosbrevet,2 Timot" +
            "heosbrevet,Titusbrevet,Filemonbrevet,Hebreerbrevet,Jakobsbrevet,1 Petrusbrevet,2" +
            " Petrusbrevet,1 Johannesbrevet,2 Johannesbrevet,3 Johannesbrevet,Judasbrevet,Upp" +
            "enbarelseboken")]
        public string Swedish {
            get {
                return ((string)(this["Swedish"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Genesis,Exodus,Leviticus,Numbers,Deuteronomy,Joshua,Judges,Ruth,I Samuel,II S" +
            "amuel,I Kings,II Kings,I Chronicles,II Chronicles,Ezra,Nehemiah,Esther,Job,Psal" +
            "m,Proverbs,Ecclesiastes,Song of Solomon,Isaiah,Jeremiah,Lamentations,Ezekiel,Dan" +
            "iel,Hosea,Joel,Amos,Obadiah,Jonah,Micah,Nahum,Habakkuk,Zephaniah,Haggai,Zechariah" +
            ",Malachi,Matthew,Mark,Luke,John,Acts,Romans,I Corinthians,II Corinthians,Galatian" +
            "s,Ephesians,Philippians,Colossians,I Thessalonians,II Thessalonians,I Timothy,II " +
            "Timothy,Titus,Philemon,Hebrews,James,I Peter,II Peter,I John,II John,III John,Ju" +
            "de,Revelation")]
        public string Portuguese {
            get {
                return ((string)(this["Portuguese"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Genesis,Exodus,Leviticus,Numbers,Deuteronomy,Joshua,Judges,Ruth,I Samuel,II S" +
            "amuel,I Kings,II Kings,I Chronicles,II Chronicles,Ezra,Nehemiah,Esther,Job,Psal" +
            "m,Proverbs,Ecclesiastes,Song of Solomon,Isaiah,Jeremiah,Lamentations,Ezekiel,Dan" +
            "iel,Hosea,Joel,Amos,Obadiah,Jonah,Micah,Nahum,Habakkuk,Zephaniah,Haggai,Zechariah" +
            ",Malachi,Matthew,Mark,Luke,John,Acts,Romans,I Corinthians,II Corinthians,Galatian" +
            "s,Ephesians,Philippians,Colossians,I Thessalonians,II Thessalonians,I Timothy,II " +
            "Timothy,Titus,Philemon,Hebrews,James,I Peter,II Peter,I John,II John,III John,Ju" +
            "de,Revelation")]
        public string English {
            get {
                return ((string)(this["English"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"1. Mooseksen kirja,2. Mooseksen kirja,3. Mooseksen kirja,4. Mooseksen kirja,5. Mooseksen kirja,Joosuan kirja,Tuomarien kirja,Ruutin kirja,1. Samuelin kirja,2. Samuelin kirja,1. Kuninkaiden kirja,2. Kuninkaiden kirja,1. Aikakirja,2. Aikakirja,Esran kirja,Nehemian kirja,Esterin kirja,Jobin kirja,Psalmit,Sananlaskut,Saarnaaja,Laulujen laulu,Jesaja,Jeremia,Valitusvirret,Hesekiel,Daniel,Hoosea,Joel,Aamos,Obadja,Joona,Miika,Nahum,Habakuk,Sefanja,Haggai,Sakarja,Malakia,Matteuksen evankeliumi,Markuksen evankeliumi,Luukkaan evankeliumi,Johanneksen evankeliumi,Apostolien teot,Kirje roomalaisille,1. kirje korinttilaisille,2. kirje korinttilaisille,Kirje galatalaisille,Kirje efesolaisille,Kirje filippiläisille,Kirje kolossalaisille,1. kirje tessalonikalaisille,2. kirje tessalonikalaisille,1. kirje Timoteukselle,2. kirje Timoteukselle,Kirje Titukselle,Kirje Filemonille,Kirje heprealaisille,Jaakobin kirje,1. Pietarin kirje,2. Pietarin kirje,1. Johanneksen kirje,2. Johanneksen kirje,3. Johanneksen kirje,Juudaksen kirje,Ilmestyskirja")]
        public string Finnish {
            get {
                return ((string)(this["Finnish"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Genesis,Exodus,Livitikus,Numeri,Deuternomium,Joshua,Rigters,Rut,1 Samuel,2 Samuel,1 Konings,2 Konings,1 Kronieke,2 Kronieke,Esra,Nehemia,Ester,Job,Psalms,Spreuke Van Salomo,Prediker,Hooglied Van Salomo,Jesaja,Jeremia,Klaagliedere Van Jeremia,Esegiël,Daniël,Hosea,Joël,Amos,Obadja,Jona,Miga,Nahum,Habakuk,Sefanja,Haggai,Sagaria,Maleagi,Die Evangelie Volgens Mattheus,Die Evangelie Volgens Markus,Die Evangelie Volgens Lukas,Die Evangelie Volgens Johannes,Die Handelinge Van Die Apostels,Aan Die Romeine,1 Korinthërs,2 Korinthërs,Galate,Efesiërs,Filipense,Kolosense,1 Thessalonicense,2 Thessalonicense,1 Thimotheus,2 Thimotheus,Titus,Filemon,Hebreërs,Jakobus,1 Petrus,2 Petrus,1 Johannes,2 Johannes,3 Johannes,Judas,Openbaring")]
        public string Afrikaans {
            get {
                return ((string)(this["Afrikaans"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Kejadian,Keluaran,Imamat,Bilangan,Ulangan,Yosua,Hakim-Hakim,Rut,1 Samuel,2 Samuel,1 Raja-Raja,2 Raja-Raja,1 Tawarikh,2 Tawarikh,Ezra,Nehemia,Ester,Ayub,Mazmur,Amsal,Pengkhotbah,Kidung Agung,Yesaya,Yeremia,Ratapan,Yehezkiel,Daniel,Hosea,Yoel,Amos,Obaja,Yunus,Mikha,Nahum,Habakuk,Zefanya,Hagai,Zakharia,Maleakhi,Matius,Markus,Lukas,Yohanes,Kisah Para Rasul,Roma,1 Korintus,2 Korintus,Galatia,Efesus,Filipi,Kolose,1 Tesalonika,2 Tesalonika,1 Timotius,2 Timotius,Titus,Filemon,Ibrani,Yakobus,1 Petrus,2 Petrus,1 Yohanes,2 Yohanes,3 Yohanes,Yudas,Wahyu")]
        public string Indonesian {
            get {
                return ((string)(this["Indonesian"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gen,exo,lev,num,de,jos,jud,rut,1 sa,2 sa,1 ki,2 ki,1 ch,2 ch,exr,nem,est,job" +
            ",psm,pro,ecc,sos,isa,jer,lam,eze,dan,hos,joe,amo,obd,jon,mic,nam,hab,zep,hag,zec" +
            ",mal,mat,mk,luk,john,act,rom,1 co,2 co,Gal,Eph,Php,Col,1 th,2 th,1 ti,2 ti,Tit,Ph" +
            "m,Heb,Jas,1 pe,2pe,1 jo,2 jo,3 jo,Jude,Rev")]
        public string ShortBookNames3String {
            get {
                return ((string)(this["ShortBookNames3String"]));
            }
        }
    }
}
