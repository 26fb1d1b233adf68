/*
 * Holds a fixed, hard-coded list of nickname strings and hands out one at random each time it is
 * asked. The list is a public static array that is built once by its field initializer, and the
 * only reader in this class is the static property, which indexes the array with Unity's random
 * number generator. Nothing is stored between calls, so every read is an independent draw over
 * whatever the array holds at that moment. No setup call is needed: using the property is enough,
 * and no instance has to be created first.
 */
using System;
using UnityEngine;

/// <summary>
/// The class is plain, not a MonoBehaviour, so it cannot be attached to a GameObject. Its only data
/// lives in static members. Every caller in the program therefore shares the same array, and a
/// change made through one reference is seen by all the others.
/// </summary>
public class Nicknames  {
	/// <summary>
	/// The constructor does nothing, and the class has no instance fields, so a created object
	/// holds no state. Code that wants a random name can read the static property directly without
	/// ever calling this.
	/// </summary>
	public Nicknames() {}

	/// <summary>
	/// The field is public, static and not readonly. Any code can replace single elements or assign
	/// a whole new array, and the property will pick from the new contents on its next read. The
	/// strings are returned exactly as written. Entity sequences such as &amp;lt; and &amp;amp;
	/// stay as literal text, because nothing here decodes them. Non-ASCII characters such as ♥ are
	/// passed through unchanged, and so are runs of two spaces. Some entries appear more than once,
	/// for example BooBear, BooBoo, Bubba, Cutie, Hubby and Mo Bo. With N entries, a name listed
	/// once comes up with chance 1/N and a name listed twice with 2/N. Entries that differ only in
	/// case, such as Baby Blue and BABY BLUE, are separate strings and are drawn separately.
	/// </summary>
	public static string[] Nicks  = { "Juciy Lucy", "Tweetie Bird", "12  pack", "A-a-andy Cakeypoo", "A.B.", "Aare-bear &lt;3", 
		"aBBy (Ah Bee)", "Abey-Bear", "ABF", "Ace", "Acey", "adonis &lt;3", "Adorkable", "Adversary", "African Queen", 
		"Agent Jessica.&lt;3", "AJ&#039;s", "AligateR", "Alli", "Allibear or Allisaur", "AllieBear", "altaki", "Ameri love", 
		"Ammo", "Amor", "AMORE", "Amos", "Amp", "Amster", "Andy Pandy", "AndyRoo.", "Angel", "Angel Baby", "angel cakes", 
		"angel eyes", "Angel Love", "Angelface", "angelfish", "Angelina", "Angelo", "AngelStar", "Angle bear", "angle bird :))", 
		"Ankle Baby", "ann ann", "AnnaBear", "AnnaBelle", "Annbelle Lee", "Anzu", "Aphrodite", "APPLE", "Apple Sauce", "Apples", 
		"Apucut", "arainna", "Arr Arr", "ARSENAL", "Arsonist", "Ash", "AshyBug", "Ass whooper", "atchi &amp; sitchi", "Aubz/Aubs", 
		"Aziraphale", "B &amp;;* C", "B- RAD", "B00SKiE", "bab", "baba(baby)", "BabaahKush", "Babboonalicious", "Babe", 
		"Babe Cakes", "babe-a-loo", "babeloop", "Baberz", "Babes", "BABESKIES!!!&lt;3", "babestear", "BABEY", "BABEZ", "babe`ster", 
		"Babi Bash!!", "Babie B", "BABLU", "Babo", "Babooshka", "Babraz Aramon", "Babs!", "Babx", "Baby", "Baby Allie", 
		"Baby angel", "Baby angel boo boo bear", "baby b", "BABY BEAR", "Baby Bear", "Baby Bell", "Baby Bird", "BABY BLUE", 
		"Baby Blue", "Baby Bop", "Baby Boy", "Baby Brunette", "Baby Bud.", "BABY BUGGA-B00", "Baby Bum", "BABY BUNNY", "Baby Butt", 
		"baby cakes", "Baby Carrot", "BABY CHEEKS", "baby chicken", "Baby Dino", "Baby Dip", "Baby Doll", "Baby Face", "baby gangsta", 
		"Baby Girl", "BABY GIRL", "Baby Kangeroo:)", "Baby kay", "Baby Love", "Baby Muffin", "Baby Pop", "baby seal", "Baby Shoes", 
		"BABY SUNSHINE", "baby swayze.", "Baby Tiger", "Baby TRex", "Baby Whale", "Baby Yoshii", "BaBy-ChEeKs", "BabyBoo", 
		"BabyBooBoo", "Babycakes", "Babydoll", "Babyface", "babyface assasin", "Babyfish.", "babylove", "Babymeats", 
		"babyy bugga bOO", "baBz", "Bacon", "Baconstrip", "bad boy", "Bae", "bae =)", "Baggie (baby talk for baby)", "Baka", 
		"BAKUTER", "Ballaboo", "balloon", "Balls", "Bam Bam / Boo Bop", "BAMA", "Bambam", "Bambi", "bambire", "Banana", 
		"BananaBabe", "banannie", "Bangs", "Banjo", "Bannana Cupcake", "Banunu", "Bar stool Dummy", "Barbie", "barbie bad", 
		"Barbie With A Six Pack", "Barbii", "Barfalamew", "Barkie", "BAshFUl", "Bateta", "Batman", "Batzo", "Baxiboo", "Bayb", 
		"BayBay", "BAYBEE.LOLE", "Bayboo", "Bayem", "BayZ", "bboooiee", "bboy sweety", "Bea Bea", "BeachBum", "Beamer", "Bean", 
		"Bean Sack", "Beanbag", "BeanBoy", "Beans", "beanz &amp; rice", "Bear", "BearBear &lt;3 (:", "Bearzy", "beast", 
		"Beast mc Nasty", "Beastboy", "Beau", "beautful boy", "Beautiful", "Beautiful Baby", "BEB", "Bebe", "Bebo", "Beboo", 
		"bebunny", "beby", "beccaboo", "Beddy Bear", "Bee", "Beeef", "Beef", "Beeka-Poo", "beemac", "Beer Fart", "Bekham", 
		"Bella &lt;3", "Belle", "Bellove&lt;3", "Benny Boo", "Benny Boo Bear", "Bergy! :P", "BERRABBIT", "Berry Kiss", "BESPRENG", 
		"Best friend", "best man", "Better Half", "bettle bug", "Betty Bearr", "betty boo", "bhabiibrOnie ^.^", "Bhubs", "BIBBLE", 
		"bibi", "Biff", "BIFFLE &lt;3", "BIG", "Big Baby", "BIG BAD BALONIE!!!!", "Big Bad Phil", "BIg Bear", "BiG BiRD", 
		"Big Booty", "BIG D", "Big Daddy", "Big Foot", "BIG GUY", "Big Head", "big red bunny", "Big Sexy", "BigFish", "BIGGIE", 
		"biggy", "bigie boo", "BiKiNi GuRL", "Bikut", "BILLIE JEAN", "Billieboo", "Billy Goat", "Bing Ta", "Binky", "Bipaber", 
		"Birdie", "Birdy", "Birdy McFly", "Biscuit", "Bitsy", "bitta", "Bitterheart", "Bittersweet", "Black Bird", "BLACK CAT", 
		"Black Face", "blackbird", "Blakeasaurus", "Blakeyy baby:]", "BLAKKEYYBEAR!", "Blanket", "Blaze", "bless", 
		"Blonde Jesus", "Blondie Locks", "blood rose", "Blu", "Blubber", "BLUSHEZ", "Blustar", "Boa  Zaden Head", "bobarimo", 
		"bobo", "bobo b", "Boche Balls", "bododom", "Boinski", "BOK", "Bon Bon", "Boner", "Bones", "bonquaqua", "Boo", 
		"boo bear", "Boo berry", "boo boo bear", "Boo Boo betrayer", "Boo Boo Kakes", "Boo Boo Kitty", "boo booie", "boo bunny", 
		"Boo Daddy", "Boo-B-Q", "Boo-Boo", "Boob/ Boobie/ Booba", "BOOBAE", "Boobathta", "BooBear", "BooBear", "Boobie", 
		"BoobieBoo .!", "BooBoo", "BooBoo", "BooBoo Face", "boobookinz", "Booda", "Booferz", "Boog", "Boog &lt;3", "BoogaBear", 
		"boogaboo", "Booger", "booger bear", "booger bear", "BooGER Boo", "Boogi", "Boogie", "booglyboo", "boohskii bear ♥", 
		"BOOKA&#039;BOO", "BOOKABUTT", "Bookie", "Bookie Bear", "BOOKIE BEAR", "boonana", "Boopy", "booshie boo boo", "Booski", "Booski &lt;3", 
		"Booskie", "BooterButt", "boots", "Bootsy", "BOOTY", "BootyBoo(:", "Boowa", "Bop", "Boss", "Bow", "Boy Toy", "boyfiie", 
		"boyie joyie", "Brace face", "BrADAMo :)", "Brahh", "Bran Muffin", "bran-bran", "BranBear", "Brand-a-bear", "Branda bear!", 
		"Brat", "Brat Sass", "Bratzky", "Bravo", "braziliana", "bre", "Breakfax", "Bree Bree", "Bree-Bear", "BRI BEAR", 
		"Bri Bri", "brianna banana", "BriggaDeer", "Bright Eyes", "bright star", "brittie", "Brookeworm", "Brooklyn", "Brother Bear", 
		"Brown Panther", "BROWN SUGGA", "Browneyes", "Brownie", "Brownskin", "Bruns", "Bub", "Bubba", "Bubba", "BUBBA BEAR", "bubba hubba", 
		"Bubbalicious", "BUBBALOO", "Bubbers", "Bubbers", "Bubbie:D", "bubble butt", "BubbleBie", "BUBBLES", "Bubbles", "Bubblezyum", 
		"BUBBLY ANGEL", "Bubby", "bubieee wub ^_^.", "Bubu", "Buby", "Bubz", "Bubzieboo", "Bubziee", "Buckelberry", "budda butt", 
		"BUDDY", "buddys?", "Buffy", "Bug", "Bugaboo", "bugga bugga", "buggaboo", "Buggles", "Bugsbugs", "Bugsy", "Bugy", "bujiii", "Bul", 
		"Bumble Bee", "bumpak", "bun", "Bun Buns", "Bunchie", "Bunkie", "Bunni", "BunniCakez", "Bunnie Bear", "Bunnie!", "bunnnykins", "Bunny", 
		"Bunny Babe", "Bunny Boo", "bunny tunny..", "bunnyboo", "BUNZ", "burnt-toast =]", "Busha Butt", "BUTT", "butt face", "Butt Munch.[:", 
		"Butta", "Butta Butt", "BUTTER &amp; TOAST", "Butter Butt&lt;3", "Butterbean", "Buttercup", "Butterfly", "BUTTERZ", "Büttêr_Čūp!! ^.^", 
		"Buttmonkey", "Buttonz", "ButtyCutz", "Buzby", "buzzy", "By", "Bøøkie Bêår!! ^.^", "C.T.", "Cabbage Patch", "Caesar Of Gangs", "Caffine", 
		"Cakes", "Cakey", "Cales", "cali lover", "Can", "Canada", "Candiboo. &lt;3", "Candy", "candy cane", "Candy girl", "Candy Lump", "candycups", 
		"Candylips", "Canney", "canova", "Caprisun", "Captain", "Captain Chaos", "Captain Crunch", "Car Pool", "Caramel", "Care Bear", "Carebabee", 
		"carloco", "Caseydoll", "cat", "cateff", "CATMAN", "Cavity", "cazay", "Ceedy", "cendol", "ChaCha", "Chaddie", "chair bear", "Char.Rockstar", 
		"CharBear &lt;3", "Charfish", "Charli", "charming", "ChaseyBoo.", "Chatty Monkey", "chavy..", "chebz", "CHEEBOY", "Cheeks", "CHEEKSY", 
		"Cheeky monkey", "Cheekz", "Cheeloki", "Cheerio", "cheerios", "Cheese Curd", "Cheese Doodles", "Cheeser", "cheesy potatoe muffin", "cheetah", 
		"Cheeto", "cheeto puff", "cheetoh bunz", "Chef K", "Chella Kutty", "chenezz", "Cherry", "Cherry  Blossom", "Cherry Berry❤", "Cherry Lou", 
		"Cherry Pop", "Cherry Sweet", "cherrybooboocookie", "CherryBumBum", "Cherrysmoochies", "Chevy Girl", "Chewey", "chi- chi", "CHIBI", "CHICA", 
		"ChiChi", "Chick", "Chicka/o", "Chickabiddy", "Chickadee", "Chickapoo", "CHICKAWAWA", "Chicken Dookey", "Chicken head", "chicken legs", 
		"ChiCkEN NUGGEt", "chicken scratch*", "chickenbutt", "chickie", "Chicklets♥", "Chicle", "chief big thoughts", "Chiki", "chikkii baby", "chikkito", 
		"Chiku!!", "ChinaDoll", "Chinky Bear (:", "chipchip", "Chipmunk", "CHIPPER", "chippu", "chiquita", "chivi", "cHoCo cHuM", "Chocolate bar", 
		"Chocolate ButterBall", "Chocolate!!", "CHOCOPIE", "chocos", "Choochoo", "chooky Bear Loo", "choomychoochoo", "Choupette", "Chrissy Poo(:", 
		"Chu Chi", "chubblechunks", "Chubby", "chubby wubby", "Chubies", "chuchungis", "chula", "Chum", "ChuMzkiE :)", "Chuncky Butt", "Chunkamunk", 
		"Chunky Monkey .", "chunnu", "Chupachups", "chutti &lt;3", "Chynene", "cici", "Cimmanon", "Cinnabon", "Cinnamin buns", "cinnamon twist.", 
		"Cit-LALI", "clairebear", "clappie", "Classy-Khalifa", "Clinkin", "CLIP", "Clumzy", "Co Co (Puff)", "CoCo", "coco bacha", "COCO Girl", 
		"COCOA PUFF!!", "Coconut", "CODdie", "colala.", "Cole", "Colebear", "Coley Cole", "Coley-Kins", "Coleybear", "colslaw", "Coltybear :)", 
		"Conejito De Miel (Honey-Bunny)", "Cookie", "cookie", "cookie crisp", "cookie crumb", "Cookie Lips", "cookie lips", "Cookie Lipz", 
		"cookie monster", "Cookie Monster Wobbie Dovie", "CookieBear", "Cookiecutter", "COOKiiMONz", "Cool Stuff", "Coolbreeze", "Cooper", 
		"Copper Baby", "CoraBear", "Corazon de Melon", "Corky", "corn bread", "Corn Fritter", "Cornflake", "COSHISSS", "coster-rica", "Coucoudee", 
		"Cowboy", "Cower Bower", "CoyBoy", "Crack Child", "CRACKER", "Crash", "Crash McCallahan", "Crayon", "CRAZ DIDI", "crazy girl", "Crazy Legs", 
		"crazy lil redneck", "Crazy monkey", "Crazy Nut", "Creamy Coconut Pie Baby", "Cricket", "Crippleton", "critter", "Crunch", "crush", "CS Perfect", 
		"cubbie", "Cuddie Wubbie Baby Buns", "cuddle buddie", "Cuddle Bug", "cuddle bunny", "Cuddle Monster", "Cuddle Muffin", "Cuddlebear", "Cuddlecakes", 
		"cuddlecakes muffin prince/princess", "cuddley bear", "cuddy buddy", "cuddybubble", "Cupcake", "cuppin cakes", "Cuppy", "cuppy cake", 
		"Curious Cookie", "Curly", "Curly Temple", "CurlyCute", "CURLYTEDDY", "Curtro", "cute", "Cute Cheeks", "cute laffy taffy", "Cute Stuff", "cuteness", 
		"Cutesy Whootsie", "Cutie", "Cutie", "Cutie -ba- Tootie (;", "cutie bear", "Cutie Cakes", "Cutie Cherrie Pie", "Cutie Patootie", "Cutie Pie", 
		"cutie pututie", "Cutiebear", "CutieCat", "CuTieLeTz", "cutiey-buttiey", "D-fash", "D-Jay", "Da Beaur", "Daddy", "Dado", "Daffy", "Dair-Bear", 
		"Daisy", "Daisy duke", "Daisybaby", "Damilo", "Dancey Pants", "Danco", "dandan", "Dangerous Angel", "Dani", "Dani Jo", "Danka Butt", 
		"Dany  Bear!&lt;3", "Daphne", "dare bear", "Dare-Bear", "dark flame", "dark halo", "dark love", "Darla", "Darling", "Dasani (:", "Dead Seale", 
		"Dear", "Debest", "Dee-Dee", "DeFcoN", "demariay girl", "Demples", "Dericheeto", "Dew", "Dewbacca", "DewBear", "Dex", "dfeat", "diamond", 
		"Diamond Diva◕‿◕", "Dickens", "Didi", "Didums", "Diggy", "Dill Pickle", "Dimed Pieces", "dimpels&lt;3", "Dimples", "Dimpsy", "Dinosaur Gurrlll", 
		"Dippity Do Da", "dipstick :))", "Dipsy", "Dirtii-Mc-Nastii ;P", "Divaness", "Dixie", "Do Pe&#039;", "Dodo", "Doe Doe :)", "Doll Face", "Dollar", 
		"dolleey", "DoLl_Face!", "domino", "Dommy Bear", "Don Juan", "Don Qwerty", "DONATELLO", "Doobie", "Doodle", "doodlebean", "Doodlebug", 
		"dookie", "doory", "DORA", "Dorkface", "Dorkfish", "DORKIE::P", "Dott &lt;3", "Dotti", "DoXTyle", "Dr. Smexican", "Dr.Giggles", "Dragon Cat Parrot", 
		"Dream Doll", "Dream Girl", "DREAMER", "DrewBearr", "Drubz", "Duca", "duckie", "Ducky.", "dudda bugg", "duffe luffes", "DUNNOOS", "DustBuster!(:", 
		"Dusty", "E", "E-nyce", "Ebreus", "Ecstacy", "EEEKKKK!", "EGGOO", "egyptiana", "Ella", "Ellaky", "Elmo", "Em-er-oni and cheese", "Emi-kins :*", 
		"emo elmo", "emo princess", "EmoGothHippie", "emzy", "Emzykinz", "ENIM -- MOO", "Err-Bear", "Eskiboo", "European chick magnet", "evil dog", "Ewiekins", 
		"ExxCeLeR", "Exxon", "Ezza", "Fame babe", "Farmboi", "Farmer Chick", "Fart Missle", "fashie", "fashionista", "Fat Girl", "fat head", "Fat-Fat", "Fattums", 
		"FATTY MCFAT FAT", "Feather", "Fefemonster", "Feffie", "fer froggy", "Ferrett Head", "fettachini weenie", "Fiji", "Fire -Man", "firefly", "Fishbutt", 
		"Flame", "Flame Star", "Flatch", "Flexy", "Flick", "Flicker", "Flirtz", "Flo-Rida", "flossy - anne", "Flower Pot", "FLoWeR PoWER", "Fluffer-flutter", "Fluffy Bunny", 
		"Fluffy Bunny Babi", "Fluffy Butt", "Fluffy Vanpoof (=", "Fluffy-kun", "Flunky Monkey", "fong yingying", "foo", "Foo fah", "foo foo bear", "Foo-Fee", "Foo-Foo", 
		"Foog / foogy", "Fraydo (:", "freakybunny", "Freeload", "French Frie", "french muffin", "French Muffins", "Frenchi", "frenchie", "FRESH MEAT", "FROOTLOOPY", 
		"FrostyWitcher", "frowny browny", "Fruit Cake", "Fudge Kitten", "fudge melon", "Fudgie-Boo :)", "fuff", "Fun Buns", "Funny Britches", "funny bunny", "Funnybunny", 
		"funsize snow bunny", "Funsize Snow Bunny Princess", "furball", "Fuzznuts", "Gabbers", "Gaga", "Gangsta Boo", "Gangster Teddy", "GarBear!", "Garc", "Gare Bear", 
		"GareBear", "Gasoline", "gauthami", "geek burger", "Geezer Gums", "Gell-Baby", "Gempochi", "Georgia Peach", "Ger Bear", "Ges", "Getto Cupcake", "Gidget", "Giggle Bunny", 
		"giggle kitten", "gigglebutt&lt;3", "Giggles", "Giggleyboo", "Gigs", "Gimpie", "Ginger SNap", "Gingie", "Gir", "Girl scout", "girlygirl", "Gizmo", "Glam", "Glitterpunk", 
		"glossy lips*-", "gnarly cakes", "Godzilla", "GoGos(:", "gold fishy", "Goldie", "GoldieLocks", "Goldmine", "Goober / Goob", "Goober nut", "Goobers", "Goody Two Toes", 
		"Googey Bear", "googie", "Googley Bear", "googlybear", "Gorgeous", "Gorky", "GrahamCracker", "Grammy NumNum", "Grandpa", "Granny Getter", "Grape juice", "Grasshopper", 
		"Greasy Lips McGee", "Green Light", "GreenBean&lt;3", "Greenman", "Grits", "grizzley bear", "Grumpy Bear &lt;3", "gulfy", "Gumdrop :)", "Gummybear", "GUNNY", "Gup", "guppy", 
		"Gymnastics  girl", "Habeeby", "Habibi", "haboulz", "hailey bug", "HALIMAW", "Hamie", "Hammerhead", "Han", "Handsome", "Hanii Bunch", "hanu", "HappyMeal", "Hard Cupcake", 
		"Hard Time", "Harvard", "Harvey", "Havoc", "Hawaii", "Haybail &lt;3333", "hayhay", "Hazel Butt ^_^", "Hazelnut", "Hazle", "Hazzualoo", "he is boy", "Head Lights", 
		"Heart Breaker", "heartbreaker", "Hedgehog", "heffer", "Hell Hound", "Herbie", "Hercules", "Hero", "Hetty-hoo", "HickieMunsterr", "Higgie", "highschoolmusical", "hikari", 
		"hillabilleee", "Himawari-Chan", "Hip Shot", "Hippo Hump", "hippy", "Hodel", "Hoeskiee", "hollywood", "homeybear", "Hondini", "Honey", "Honey bean", "Honey Bear", "honey bee.:)", 
		"honey boo boo", "honey boo(:", "honey bun", "honey bunch", "honey bunches", "Honey Bunches of biscuits", "HONEY BUNCHES OF OATS", "Honey Bunn :*", "Honey Bunny", "Honey Buns", 
		"Honey Child", "Honey Chocolate Bear", "honey comb", "Honey Dip", "Honey Dip Lamb Chop", "honey drop", "HONEY HEART", "Honey Ji", "honey kiss", "Honey lover", "honey pop", 
		"Honey-girl", "honeybean", "Honeybee", "honeyboo", "honeycakes", "HoneyDew", "Honeypie", "honi bun", "Hooch&lt;3", "hoochie", "hooters", "Hops", "Hoss", "Hot Babe", "hot cheeto", 
		"Hot chilie", "Hot Stuff", "hotlips", "Hotshot", "Hotsie", "howwy bowwy", "HUB$KI", "Hubba Bubba", "Hubby", "Hubby", "hubby boo", "Hubzy", "HuggaBudda", "Huggy Bear", "Huggypop", 
		"Human Remains", "Hun", "Hun muffin", "HUNAMI", "hungry pot", "Hunk", "Hunka Chunka Lolli Pop", "HUNKY BONES", "HUNKY CHUNKY MUNKY", "hunni bunni", "hunnie lighting", 
		"HUNNIEBOO. :&quot;&gt;", "Hunniemuchkinsz", "HunnyBear", "hunnybunnyloveybuddybear", "Hurricane", "Husbandy.&lt;3", "Hype_Axe", "Ice", "iCEE", "Ickle baba", "idiotic sugaR plumm", 
		"Iggy", "Il mio angelo", "ina", "Industrial Barbie", "Ink", "ishkabibble", "iSSAh(:", "itoshi", "Itty Bitty", "IZUUU", "Izzy&#039;Boo.&lt;3((:", "j-bear", "J-Blade", "J-Breezy", 
		"J-E", "J-flanko", "j-MONEY", "j-woww", "J.D", "JAAN", "Jaau", "Jackpot", "Jacqalope", "JAE", "Jake-a-saur", "Jakerz", "Jakey pooh", "Jakeypoo", "Jam Jam", "JAM PONY EXPRESS", 
		"Jamiebear", "Jamster", "jani", "jannu", "Japakafrackin, (:", "Jaqaboo", "Jare-Bear", "JareBooBear.", "Jas-itz &lt;3", "jasmine", "Javabean", "jawad", "Jaxxy-Pax", "Jay Bear", 
		"Jay bird", "JayLynn", "Jazzy/Jazzie", "Jbear", "Jear bear", "Jedi", "Jello", "Jello-Booty", "jelly :)", "Jelly Baby", "jelly belly", "jellybean", "Jellybelly", "jellyrolls", 
		"jenna bare", "Jessa Bell", "Jesus Christ", "Jet and Bennie", "Jetfire", "Jeydee", "Jiffy", "Jigga Boo  or Jigga jay", "Jiggly Puff", "jigglybum&lt;3", "Jigglypuff", "JiJi", 
		"Jilly Bean", "JillyBean", "Jimmyboo", "JISH", "Jitterbug", "JJ", "Jmo Baybee =]", "Joberry", "Jock Hamster", "joeasaurous rex XD &lt;3", "Johnbon", "Johnny", "johnny cakes", 
		"Johnny Rotten", "JoJo", "JonnyBear", "JooJoo", "Joxis (:", "juicy", "juicy lips", "JuicyFruit &lt;3", "juicyy", "Juju", "juju bean", "JuJu Bee", "Jujube =)", "Juliet", 
		"Jumboshrimp ;]", "Jumpy bean", "June Bug", "Justin", "K Bear", "k.k", "K.O", "K.O.", "Kaiya", "KAKA", "Kake", "Kalz", "KandiBoobear", "KANDii", "Kandy", 
		"Kangaroo. &lt;3", "kanna", "kar-bear / jackie", "KARABOO", "karate girl", "KARATEPIG", "Kare-Bear", "karit kake", "Kars;♥", "kathryn crunch", "Katie", "Katie Babe!~", 
		"Katie-kat", "Katrick", "Katto", "kattush", "Katvamp", "katycakes:)", "Kay-Kay", "KayKay", "kaykay and evadiva", "Kayla-Cakes", "KayOhh", "Kea-bear", "KeeKe (:", "keekee", "kelster", 
		"kenners", "Kentuckerz", "Kermit Jr.", "kerrbear", "KESSY KINS", "Kevindoodles", "Keyz", "Khadijah", "Khaeri", "Kheamwali", "khulet&#039;z_05", "Kid", "Kid Friday", "Kiddo", "Kiki", 
		"kiki", "kiko", "KIKZ!!", "Killa", "Killer Bee", "kimmy", "Kimtaro", "Kindle Girl", "Kindrex", "King Kong", "King Koopa", "kinkalious", "Kinksey", "Kinky Bear", "kinni", "kiss her", 
		"kissa bear", "Kisses", "Kisses !", "Kissy Boo", "Kissy fish", "Kissy Fur", "Kissy Pie", "Kit-Kat", "Kitten", "kitty", "KittyBoo&lt;3", "KittyKitten", "Kiwi", "Kizzy", "Kluche", 
		"Knight in Shining Armor", "Kodi Kae", "Koko", "Koneko", "Kongii Wongii", "kookie", "Koolaid", "krabby paty", "krispey cream", "Kristycakes", "krizza", "Krusty", "KUCHIKU", 
		"kukie", "kumquatt", "KungFuCupcake", "Kuntakunte", "kurious k", "Kyliebear", "L.A", "L.U.N.O", "La Moof~", "Ladies Man", "Lady bug", "Lady Grey", "Ladybug", "Laffy Taffy", "lakeypoo", "lala", 
		"LalaniBalaney", "LaLu", "Lamb chop", "Lane Be", "langga", "Lantern", "lany", "Last Word Larry", "Laylay ( lay lay )", "leahbuntang", "lee lou la la", "Leeazzeer :L", "LeeLee", "Lego", 
		"Leppie", "LexieQ", "LIEING SMILE", "lil baby", "lil biscuit", "Lil Bit", "Lil Bits", "Lil boy", "lil bunny", "Lil cutie-head.", "lil cutiie", "Lil Eskimo", "Lil Freakk", "Lil JJ", "lil mama", 
		"lil man", "lil miss cutie", "Lil miss red hotts", "lil miss sunshine", "Lil ms Cherrycakes", "lil one", "lil pony", "Lil&#039; Reeses", "Lil&#039; Rosy", "LIL&#039;CRAZY", "Lilbit21", "Lili", 
		"Lilu", "Lily pad", "lil_inNocent", "Linda Dulce Miel", "LIP", "Lippy", "Lissa", "Little Boo", "little coach", "Little Foot", "Little Foot", "Little Fox", "Little Gaga", "little honey cake", 
		"Little Ish", "Little Jo", "Little Kisses", "little meme", "Little Miss Awesome", "Little Miss Daisy", "Little Miss Perfection", "little miss.crazy", "Little Monster", "Little Muffin", 
		"Little Munkinn", "Little Pantz", "Little Princess", "Little Turtle", "Little Wesley", "Livi Lu", "Liz-Say", "Lizz-Bizz", "Lizzie", "Lizzy Lu", "Li`Bit", "Loca", "Logi Bear", "Lola", 
		"lolli", "Lolli", "lollipop", "Lolly Pop", "long legs mcgee", "Longfoot", "Loo Loo/Lou Lou", "Loopy*", "loopylou", "Loser Face", "Losio (pronounced low-zee-oh)", "LottaChest", "Lou", 
		"Lou Lou", "Love", "love bear", "Love Bird", "love bug", "Love Bug &lt;3", "Love Bug!", "love bunniest", "love bunny", "Love Butt", "Love cub", "Love Dove", "Love Monkey", 
		"Love Muffin :)", "LoveBucketS", "lovely boy", "Lovely cakes", "Lover Boy", "Lover Bug", "Lover Cakes", "LOVERSNOOKIE", "Lovey Bunny", "Lovey Dovey(:", "Lovie", "LOZO", "LQ", 
		"Luce", "Lucille", "LUCKY FORTUNE", "LugNut", "LuLu", "Lulu Bird", "Luluchee", "Lurch", "Lurver", "Luse", "lyen", "M.I.M.L", "Ma Moii&lt;3", "ma petite", "ma tall babe", 
		"Mac Bear", "Macho", "Macho Muffin", "Mackie", "mad cuddler", "Maddie", "Maddog", "Madds", "maddy", "madi", "Maestro", "Maga", "magical lifE...........", "Magpie", "Mailasaur", 
		"MaiMai", "Main Squeeze", "Mali Flowers", "malibu", "Mama", "mama muffin", "Mama Seita", "Mamacita", "man peach", "Man-Man", "Manbeast", "Mandy candy", "MANGO CAKES :)", 
		"mango cream", "mans", "MANU", "Mar2x...=))", "Mare Bear", "Marebear", "mariam", "Marker", "Marriea", "Marshmellow", "Marshmellow Bunz", "Masyaska", "Matterson", "Matzo Ball", 
		"MAXERONII", "maxx", "May Flower &lt;3", "Mayder!", "Mayhem", "MC DREAMIE", "Mc Sexy Stud-Muffin", "Mc Sizzle", "McCutiee", "McDreamy", "McKreamy", "McLovin&#039;", "mcnasty(:", 
		"mcniffit", "MD !", "Mea", "Meem", "meemo", "MeeMoe", "Meemz", "Meezy", "Mega Joz", "meggiepie/meggiepoo", "Meliz or Meli &lt;33333", "Melly Bear", "MeME", "Memo", "Ment", "meow", 
		"MeOw", "mexican wolverine", "Mi Amor", "mi bambino", "MI GORDITA", "mi gortita", "Mi hermosura", "Mi Jeteoncita&lt;3!", "mi ninia bonita", "MiA!~=)", "mibby pitty", "Michi", 
		"Mickey", "Mickeymau5", "Mico", "Midget mac", "Midget Ninja", "Mii Osito", "Mii Pacito &lt;3", "Mike n Ikes", "Mike Wezzy ; pronounced weezy", "Mikey", "MikeyBearr&#039; &lt;33", 
		"Mikki", "Mil Dil", "Milashka", "milkshake;*", "MiLKy", "Miller Lightt", "mimin", "ming-ming", "Mini Gangstaa", "Mini Van", "Minnie", "Minty Cowgirl", "Minty!", "Miny Mouse", 
		"MiQi", "Mis Mis", "Miss Bellatrixx", "Miss Chu Chu :)", "miss lee", "Miss nene", "miss puffy wuffles", "miss sizzle", "MISS SMILES", "mIsS sMiLeY!!", "Miss. Bug", "Miss. Cali Sunshine", 
		"Missa", "MissFlexa", "missiee gangstarr ❤", "MissSwag", "misstruityfruit", "Missy", "Mister", "Mister Grump.", "Mister Mister Piggie", "misty", "Mittens", "Mittens :&gt;", "miuno", 
		"mizz swagga kandy", "Mizz.CherryBabii", "Mo", "Mo Bo", "Mo Bo", "mo mo", "Mo-mo-jo-jo","mo-town", "mocha latte", "MoHar", "Mojito", "Mojo", "MoJo", "Molly Weezy", "Momma Bear", 
		"momo", "Momo", "momoko~", "mon amour", "Monchichi", "Moni", "Monk", "Monkey", "Monkey Butt", "monkey- bear", "Monkeybuns", "Monkeyface. &lt;3", "MONSTA", "Monster", "Monster Bunny", 
		"MONSTERCHICK", "Monstra Belleza :)", "MOo", "MOO MOO", "moobear", "moochie", "Mooey", "Moofasah", "Moogle", "Mooh", "Mook", "Mookie", "mookiemook", "Mooky", "Mooncake", "MoonDreamer", 
		"Moose", "MOTA PHATOLA", "Moto", "mouse", "Mozz", "Mr Smiley Face :)", "Mr, Fats", "Mr. Beerman", "Mr. Fluffy Pants", "Mr. Glucose the Tinkle King", "Mr. Handsome", "Mr. Incredible" };

	/// <summary>
	/// Each read makes a fresh pick, so two reads in a row can return the same name. No record is
	/// kept of names already handed out. The result is the same string object that is stored in the
	/// array, not a new one. There is no setter, so callers cannot change the result through this
	/// property; to change the pool they must change the array field itself.
	/// </summary>
	public static string RandomNickname { 
		// The getter reads the array field anew on every call. Both the length and the contents
		// are taken at call time, so any replacement of the array made earlier by other code is
		// picked up here with no other step.
		get {
			// Random is written with its full namespace because the file also imports System, and
			// System has its own Random type, so a bare Random here would be ambiguous. Unity's
			// integer Range includes the minimum and excludes the maximum. Passing the array
			// length therefore yields a valid index from 0 to Length - 1. For a length of 3, the
			// possible results are 0, 1 and 2. For a length of 1, the result is always 0. If the
			// array were replaced with an empty one, Range(0, 0) returns 0, and indexing an empty
			// array at 0 throws IndexOutOfRangeException. If the field were set to null, reading
			// Length throws NullReferenceException. The sequence follows Unity's global random
			// state, so any seeding done elsewhere through that generator also decides which names
			// come up here.
			return Nicks [UnityEngine.Random.Range(0, Nicks.Length)]; 
		}
	}
}
