/*
 * Provides fixed reference catalogues for an XML dialog editor: attachment type names with their
 * accepted argument signatures, two keyword lists and an item-type list with signatures, name-type
 * strings, property names, animation and font codes, and skill names. Each static method builds
 * and returns a brand-new list on every call, with fresh inner signature lists, so callers share
 * no state and may sort, filter or append without affecting later calls. Signature strings are
 * display text and nothing in this file parses them. Commas separate argument names, text or
 * property/value pairs follow a slash, and angle brackets enclose a nested type specification. The
 * three small structs only pair a name with its signatures or with its code value.
 */
using System.Collections.Generic;

namespace Renlarix.XmlDialogEditor
{
    public static class XmlSpawnerLibrary
    {
        /// <summary>
        /// Returns one XmlAttachment per attachment type, with the argument forms each accepts; 44
        /// entries are built, each with its own inner list, on every call. An empty string in a
        /// signature list stands for the form with no arguments, so a type whose list starts with
        /// "" can be written bare.
        /// </summary>
        public static List<XmlAttachment> XmlAttachments()
        {
            // Entries are added in a fixed order and nothing sorts them, so callers see exactly
            // this order.
            var l = new List<XmlAttachment>();

            // Attachment signatures put a comma and a space between argument names, while the
            // command lists further down use bare commas, so any code that splits these strings
            // must allow for both separators.
            l.Add(new XmlAttachment("XmlQuestAttachment", new List<string> { "name", "name, expiresin", "name, value, expiresin" }));
            l.Add(new XmlAttachment("TemporaryQuestObject", new List<string> { "questname", "questname, expiresin", "questname, expiresin, questowner" }));
            l.Add(new XmlAttachment("XmlAddFame", new List<string> { "value" }));
            l.Add(new XmlAttachment("XmlAddKarma", new List<string> { "value" }));
            l.Add(new XmlAttachment("XmlAddTithing", new List<string> { "value" }));
            l.Add(new XmlAttachment("XmlAddVirtue", new List<string> { "virtue, value" }));
            // XmlAnimate has six forms, and the same slot holds different arguments between them:
            // the second slot is refractory in one form and framecount in another. Match input
            // against whole signatures rather than by argument position.
            l.Add(new XmlAttachment("XmlAnimate", new List<string> { "", "animation", "animation, refractory", "animation, framecount, refractory", "animation, refractory, loopcount, loopdelay", "animation, framecount, refractory, loopcount, loopdelay" }));
            l.Add(new XmlAttachment("XmlCustomAttacks", new List<string> { "", "name", "name, nspecials" }));
            l.Add(new XmlAttachment("XmlCustomDefenses", new List<string> { "", "name", "name, nspecials" }));
            l.Add(new XmlAttachment("XmlData", new List<string> { "name", "name, data", "name, data, expiresin" }));
            l.Add(new XmlAttachment("XmlDate", new List<string> { "name", "name, expiresin", "name, value, expiresin" }));
            l.Add(new XmlAttachment("XmlDeathAction", new List<string> { "", "action" }));
            l.Add(new XmlAttachment("XmlDex", new List<string> { "", "value", "value, duration" }));
            l.Add(new XmlAttachment("XmlDialog", new List<string> { "", "ConfigFile" }));
            l.Add(new XmlAttachment("XmlEnemyMastery", new List<string> { "enemy", "enemy, increase", "enemy, chance, increase", "enemy, chance, increase, expiresin" }));
            l.Add(new XmlAttachment("XmlFire", new List<string> { "damage", "damage, refractory", "damage, refractory, expiresin" }));
            l.Add(new XmlAttachment("XmlFollow", new List<string> { "distance", "distance, expiresin" }));
            l.Add(new XmlAttachment("XmlFreeze", new List<string> { "", "seconds" }));
            l.Add(new XmlAttachment("XmlHue", new List<string> { "value", "value, duration" }));
            l.Add(new XmlAttachment("XmlInt", new List<string> { "", "value", "value, duration" }));
            l.Add(new XmlAttachment("XmlIsEnemy", new List<string> { "", "name", "name, test", "name, test, expiresin" }));
            l.Add(new XmlAttachment("XmlLifeDrain", new List<string> { "drain", "drain, refractory", "drain, refractory, expiresin" }));
            l.Add(new XmlAttachment("XmlLightning", new List<string> { "damage", "damage, refractory", "damage, refractory, expiresin" }));
            l.Add(new XmlAttachment("XmlLocalVariable", new List<string> { "name", "name, data", "name, data, expiresin" }));
            l.Add(new XmlAttachment("XmlMagicWord", new List<string> { "", "word", "word, duration", "word, duration, refractory", "word, duration, refractory, charges" }));
            l.Add(new XmlAttachment("XmlManaDrain", new List<string> { "drain", "drain, refractory", "drain, refractory, expiresin" }));
            l.Add(new XmlAttachment("XmlMessage", new List<string> { "msg", "msg, refractory", "msg, refractory, word","msg, refractory, word, charges" }));
            l.Add(new XmlAttachment("XmlMinionStrike", new List<string> { "minion", "minion, chance", "minion, chance, refractory", "minion, chance, refractory, expiresin" }));
            l.Add(new XmlAttachment("XmlMorph", new List<string> { "morphID", "morphID, duration", "morphID, duration, word" }));
            l.Add(new XmlAttachment("XmlOnStartup", new List<string> { "name", "name, action", "name, action, expiresin" }));
            // XmlQuestPoints has only the empty signature, so it accepts no arguments at all.
            l.Add(new XmlAttachment("XmlQuestPoints", new List<string> { "" }));
            l.Add(new XmlAttachment("XmlReleasePet", new List<string> { "chance", "chance, expiresin" }));
            l.Add(new XmlAttachment("XmlRestrictEquip", new List<string> { "", "name", "name, test", "name, test, expiresin" }));
            l.Add(new XmlAttachment("XmlSaveItem", new List<string> { "", "name" }));
            l.Add(new XmlAttachment("XmlSkill", new List<string> { "name, skill", "name, skill, value", "name, skill, value, duration", "name, skill, value, duration, word" }));
            l.Add(new XmlAttachment("XmlSocketable", new List<string> { "", "maxsockets"}));
            l.Add(new XmlAttachment("XmlSockets", new List<string> { "nsockets", "nsockets, mustaugmentinpack" }));
            // The last XmlSound form is shorter than the one before it, the only list in this
            // method not ordered by length. Code that takes the last signature as the longest will
            // get the wrong answer for this type.
            l.Add(new XmlAttachment("XmlSound", new List<string> { "", "sound", "sound, refractory", "sound, refractory, word", "sound, refractory, word, charges", "sound, refractory, charges" }));
            l.Add(new XmlAttachment("XmlStamDrain", new List<string> { "drain", "drain, refractory", "drain, refractory, expiresin"}));
            l.Add(new XmlAttachment("XmlStr", new List<string> { "", "value", "value, duration" }));
            l.Add(new XmlAttachment("XmlTitle", new List<string> { "name", "name, title", "name, title, expiresin" }));
            l.Add(new XmlAttachment("XmlUse", new List<string> { "", "maxuses", "maxuses, refractory" }));
            l.Add(new XmlAttachment("XmlValue", new List<string> { "name, value", "name, value, expiresin" }));
            // The first XmlWeaponAbility form starts with weaponability, while the longer forms
            // put name first, so here too an argument's meaning depends on the form and not just
            // its position.
            l.Add(new XmlAttachment("XmlWeaponAbility", new List<string> { "weaponability", "name, weaponability", "name, weaponability, expiresin" }));
            return l;
        }

        /// <summary>
        /// Returns the value-keyword catalogue as XmlCommand entries in a fixed order, each with
        /// its own freshly built signature list.
        /// </summary>
        public static List<XmlCommand> XmlValueKeywords()
        {
            var l = new List<XmlCommand>();

            // GIVEN and TAKEN carry a single empty signature rather than an empty list. Every
            // argument-free keyword and item type in this file is written this way, so a count of
            // their signatures gives 1, not 0.
            l.Add(new XmlCommand("GIVEN", new List<string> { "" })); // nothing
            l.Add(new XmlCommand("TAKEN", new List<string> { "" })); // nothing
            // The last GET form is wrapped in angle brackets as a single unit, the same bracketed
            // nesting style that ATTACH, ADD and EQUIP use.
            l.Add(new XmlCommand("GET", new List<string> { "itemname", "serialno,property", "serialno,itemtype,property", "<ATTACHMENT,type,name,property>" }));
            l.Add(new XmlCommand("GETVAR", new List<string> { "varname" }));
            // Here each longer form extends the previous one by one trailing argument, so an
            // argument at a given position keeps its meaning across forms.
            l.Add(new XmlCommand("GETONCARRIED", new List<string> { "itemname", "itemname,itemtype", "itemname,itemtype,equippedonly", "itemname,itemtype,equippedonly,property" }));
            l.Add(new XmlCommand("GETONNEARBY", new List<string>{ "range,name", "range,name,type", "range,name,type,searchcontainers", "range,name,type,searchcontainers,property"}));
            l.Add(new XmlCommand("GETONMOB", new List<string> { "mobname", "mobname,mobtype", "mobname,mobtype,property" }));
            l.Add(new XmlCommand("GETONGIVEN", new List<string>{ "property"}));
            l.Add(new XmlCommand("GETONTAKEN", new List<string> { "property" }));
            l.Add(new XmlCommand("GETONPARENT", new List<string> { "property" }));
            l.Add(new XmlCommand("GETONSPAWN", new List<string> { "subgroup,property", "spawnername,subgroup,property" }));
            // This is a second entry named GETONSPAWN, with COUNT in place of property, so the
            // result holds two commands with the same Name. A lookup that stops at the first match
            // sees only the property forms. Dictionary.Add keyed on Name would throw on this
            // duplicate, and indexer assignment would silently keep only the later entry.
            l.Add(new XmlCommand("GETONSPAWN", new List<string> { "subgroup,COUNT", "spawnername,subgroup,COUNT" }));
            l.Add(new XmlCommand("GETONTHIS", new List<string> { "property" }));
            l.Add(new XmlCommand("GETONTRIGMOB", new List<string> { "property" }));
            l.Add(new XmlCommand("GETONATTACH", new List<string> { "type,property", "type,name,property" }));
            l.Add(new XmlCommand("RND", new List<string> { "min,max" }));
            // RNDLIST and RNDSTRLIST write their variable-length arguments as one signature string
            // ending in an ellipsis, not as separate signatures.
            l.Add(new XmlCommand("RNDLIST", new List<string> { "int1,int2,..." }));
            l.Add(new XmlCommand("RNDSTRLIST", new List<string> { "str1,str2,..." }));
            l.Add(new XmlCommand("RNDBOOL", new List<string> { "" })); // nothing
            l.Add(new XmlCommand("RANDNAME", new List<string> { "nametype" }));
            l.Add(new XmlCommand("PLAYERSINRANGE", new List<string> { "range" }));
            l.Add(new XmlCommand("AMOUNTCARRIED", new List<string> { "itemtype" }));
            l.Add(new XmlCommand("OFFSET", new List<string> { "x,y" , "x,y,z" }));
            l.Add(new XmlCommand("ANIMATE", new List<string> { "animaction", "animaction,nframes", "animaction,nframes,nrepeat", "animaction,nframes,nrepeat,forward", "animaction,nframes,nrepeat,forward,repeat", "animaction,nframes,nrepeat,forward,repeat,delay"}));
            // Message keywords put their options before the slash and the literal text after it.
            // The "/text" form has nothing before the slash.
            l.Add(new XmlCommand("MSG", new List<string> { "/text", "probability/text" }));
            l.Add(new XmlCommand("SENDASCIIMSG", new List<string> { "/text", "probability/text", "probability,hue/text" }));
            l.Add(new XmlCommand("SENDMSG", new List<string> { "/text","probability/text","probability,hue/text" }));
            l.Add(new XmlCommand("SAY", new List<string> { "/text","probability/text" }));
            l.Add(new XmlCommand("SKILL", new List<string> { "skillname" }));
            l.Add(new XmlCommand("TRIGSKILL", new List<string> { "skillname" }));
            l.Add(new XmlCommand("INC", new List<string> { "value", "min,max" }));
            l.Add(new XmlCommand("MUL", new List<string> { "value", "min,max" }));
            // ATTACH, ADD and EQUIP list eight forms each, one for every combination of three
            // choices: probability present or not, plain or bracketed type, args present or not (2
            // x 2 x 2). ADD and EQUIP hold identical strings but separate List instances, and
            // ATTACH orders its four plain forms differently from them.
            l.Add(new XmlCommand("ATTACH", new List<string> { "/attachmenttype", "/attachmenttype,args", "probability/attachmenttype", "probability/attachmenttype,args", "/<attachmenttype/property/value/...>", "/<attachmenttype,args/property/value/...>", "probability/<attachmenttype/property/value/...>", "probability/<attachmenttype,args/property/value/...>" }));
            l.Add(new XmlCommand("ADD", new List<string> { "/itemtype", "probability/itemtype", "/itemtype,args", "probability/itemtype,args", "/<itemtype/property/value/...>", "/<itemtype,args/property/value/...>", "probability/<itemtype/property/value/...>", "probability/<itemtype,args/property/value/...>" }));
            l.Add(new XmlCommand("DELETE", new List<string> { "" }));
            l.Add(new XmlCommand("KILL", new List<string> { "" }));
            l.Add(new XmlCommand("UNEQUIP", new List<string> { "layer", "layer,delete" }));
            l.Add(new XmlCommand("EQUIP", new List<string> { "/itemtype", "probability/itemtype", "/itemtype,args", "probability/itemtype,args", "/<itemtype/property/value/...>", "/<itemtype,args/property/value/...>", "probability/<itemtype/property/value/...>", "probability/<itemtype,args/property/value/...>" }));

            return l;
        }

        /// <summary>
        /// Returns the second keyword catalogue, separate from XmlValueKeywords. SENDMSG appears in
        /// both, here with only the plain "/text" form, so merging the two lists by name requires
        /// deciding which signature set wins.
        /// </summary>
        public static List<XmlCommand> XmlKeywords()
        {
            var l = new List<XmlCommand>();

            // Setter commands end in "/property/value/...", meaning repeated property/value pairs
            // follow the target selector before the slash.
            l.Add(new XmlCommand("SET", new List<string> { "itemname/property/value/...", "itemname,itemtype/property/value/..." }));
            l.Add(new XmlCommand("SETVAR", new List<string> { "varname/value" }));
            l.Add(new XmlCommand("SETONMOB", new List<string> { "mobname/property/value", "mobname,mobtype/property/value" }));
            l.Add(new XmlCommand("SETONTRIGMOB", new List<string> { "/property/value/..." }));
            l.Add(new XmlCommand("SETONTHIS", new List<string> { "/property/value/..." }));
            l.Add(new XmlCommand("SETONPARENT", new List<string> { "/property/value/..." }));
            l.Add(new XmlCommand("SETONNEARBY", new List<string> { "range,name/property/value/...", "range,name,type/property/value/...", "range,name,type,searchcontainers/property/value/..." }));
            l.Add(new XmlCommand("SETONPETS", new List<string>{ "range/property/value/..."}));
            l.Add(new XmlCommand("SETONCARRIED", new List<string> { "itemname/property/value/...", "itemname,itemtype/property/value/...", "itemname,itemtype,equippedonly/property/value/..." }));
            l.Add(new XmlCommand("SETONSPAWN", new List<string> { "subgroup/property/value/...", "spawnername,subgroup/property/value/..." }));
            l.Add(new XmlCommand("SETONSPAWNENTRY", new List<string> { "entrystring/property/value/...", "spawnername,entrystring/property/value/..."}));
            l.Add(new XmlCommand("SPAWN", new List<string> { "subgroup", "spawnername,subgroup" }));
            l.Add(new XmlCommand("DESPAWN", new List<string> { "subgroup", "spawnername,subgroup" }));
            l.Add(new XmlCommand("GIVE", new List<string> { "/itemtype", "probability/itemtype", "/<itemtype/property/value/...>", "probability/<itemtype/property/value>" }));
            // TAKE's forms add one comma argument at a time before the slash, from none up to
            // probability,quantity,true,itemtype. The word true is literal text within the
            // signature.
            l.Add(new XmlCommand("TAKE", new List<string> { "/itemname", "probability/itemname", "probability,quantity/itemname", "probability,quantity,true/itemname", "probability,quantity,true,itemtype/itemname" }));
            l.Add(new XmlCommand("TAKEBYTYPE", new List<string> { "/itemtype", "probability/itemtype", "probability,quantity,true/itemtype" }));
            l.Add(new XmlCommand("BROWSER", new List<string> { "url" }));
            l.Add(new XmlCommand("MUSIC", new List<string> { "musicname", "musicname,range" }));
            l.Add(new XmlCommand("SOUND", new List<string> { "soundvalue" }));
            l.Add(new XmlCommand("EFFECT", new List<string> { "itemid,duration", "itemid,duration,x,y,z" }));
            l.Add(new XmlCommand("MEFFECT", new List<string> { "itemid", "itemid,speed", "itemid,speed,x,y,z", "itemid,speed,x,y,z,x2,y2,z2" }));
            // RESURRECT mixes an empty form, a numeric range and the literal PETS, so the text of
            // the argument, not its slot, determines which form is meant.
            l.Add(new XmlCommand("RESURRECT", new List<string>{ "", "range", "PETS", "range,PETS"}));
            l.Add(new XmlCommand("POISON", new List<string> { "level", "level,range", "level,playeronly", "level,range,playeronly" }));
            // DAMAGE always starts with the same six comma arguments, and the optional range and
            // playeronly follow them in the same pattern as POISON.
            l.Add(new XmlCommand("DAMAGE", new List<string> { "dmg,phys,fire,cold,pos,energy", "dmg,phys,fire,cold,pos,energy,range", "dmg,phys,fire,cold,pos,energy,playeronly", "dmg,phys,fire,cold,pos,energy,range,playeronly" }));
            // CAST takes either a spell name or a spell number in the same first slot, and only
            // the signature text tells the two apart.
            l.Add(new XmlCommand("CAST", new List<string> { "spellname", "spellname,arg", "spellnumber", "spellnumber,arg" }));
            l.Add(new XmlCommand("SENDMSG", new List<string> { "/text" }));
            // The hue/text and font/text forms each have exactly one argument before the slash, so
            // the number of arguments cannot distinguish them.
            l.Add(new XmlCommand("BCAST", new List<string> { "/text", "hue/text", "font/text", "hue,font/text" }));

            return l;
        }

        /// <summary>
        /// Returns the item-type keywords in the same XmlCommand shape. Seven of the fourteen
        /// entries take the same minlevel,maxlevel pair.
        /// </summary>
        public static List<XmlCommand> XmlItemtypes()
        {
            var l = new List<XmlCommand>();

            l.Add(new XmlCommand("ARMOR", new List<string> { "minlevel,maxlevel" }));
            l.Add(new XmlCommand("WEAPON", new List<string> { "minlevel,maxlevel" }));
            l.Add(new XmlCommand("JARMOR", new List<string> { "minlevel,maxlevel" }));
            l.Add(new XmlCommand("JWEAPON", new List<string> { "minlevel,maxlevel" }));
            l.Add(new XmlCommand("JEWELRY", new List<string> { "minlevel,maxlevel" }));
            l.Add(new XmlCommand("SARMOR", new List<string> { "minlevel,maxlevel" }));
            l.Add(new XmlCommand("SHIELD", new List<string> { "minlevel,maxlevel" }));
            // POTION, like TRIGMOB below, uses the single empty-string signature to mark that it
            // takes no arguments.
            l.Add(new XmlCommand("POTION", new List<string> { "" })); // nothing
            l.Add(new XmlCommand("SCROLL", new List<string> { "mincircle,maxcircle" }));
            l.Add(new XmlCommand("NECROSCROLL", new List<string> { "index" }));
            l.Add(new XmlCommand("LOOT", new List<string> { "methodname" }));
            l.Add(new XmlCommand("LOOTPACK", new List<string> { "loottype" }));
            // MOB is the only item type here with more than one signature.
            l.Add(new XmlCommand("MOB", new List<string> { "name", "name,mobtype" }));
            l.Add(new XmlCommand("TRIGMOB", new List<string> { "" })); // nothing

            return l;
        }

        /// <summary>
        /// Returns the name-type strings in a fixed order. They are lowercase, and several contain
        /// spaces, so they must be matched and written out whole, never split on whitespace.
        /// </summary>
        public static List<string> NameList()
        {
            var l = new List<string>();
            l.Add("female");
            l.Add("male");
            // The tokuno entries put the qualifier first, so matching only on the final word would
            // confuse them with plain male and female.
            l.Add("tokuno male");
            l.Add("tokuno female");
            l.Add("bird");
            l.Add("ancient lich");
            l.Add("balron");
            l.Add("darknight creeper");
            l.Add("impaler");
            l.Add("demon knight");
            l.Add("shadow knight");
            l.Add("fire gargoyle");
            l.Add("gargoyle vendor");
            l.Add("centaur");
            l.Add("ethereal warrior");
            l.Add("pixie");
            l.Add("savage");
            l.Add("savage rider");
            l.Add("savage shaman");
            l.Add("golem controller");
            l.Add("daemon");
            l.Add("evil mage lord");
            l.Add("evil mage");
            l.Add("ratman");
            l.Add("lizardman");
            l.Add("orc");
            return l;
        }

        /// <summary>
        /// Returns property names for pick lists. Casing is kept exactly as written, so any
        /// comparison against user input must decide on case sensitivity. The order is insertion
        /// order, and nothing after the leading entry is sorted.
        /// </summary>
        public static List<string> Properties()
        {
            // 'responsestring' first, then the properties
            var l = new List<string>();
            l.Add("responsestring");
            l.Add("Name");
            l.Add("GameTime");
            l.Add("Glassblowing");
            l.Add("KarmaLocked");
            l.Add("KnownRecipes");
            l.Add("LastEscortTime");
            l.Add("LastOnline");
            l.Add("SandMining");
            l.Add("SolenFriendship");
            l.Add("StoneMining");
            l.Add("ToggleMiningStone");
            l.Add("Young");
            l.Add("AccessLevel");
            l.Add("Account");
            l.Add("Alive");
            l.Add("Blessed");
            l.Add("BodyValue");
            l.Add("CanHearGhosts");
            l.Add("CanSwim");
            l.Add("CantWalk");
            l.Add("ColdResistance");
            l.Add("Combatant");
            l.Add("Criminal");
            l.Add("Dex");
            l.Add("EnergyResistance");
            l.Add("FacialHairHue");
            l.Add("FacialHairItemID");
            l.Add("Fame");
            l.Add("Female");
            l.Add("FireResistance");
            l.Add("Followers");
            l.Add("FollowersMax");
            l.Add("Frozen");
            l.Add("HairHue");
            l.Add("HairItemID");
            l.Add("Hidden");
            l.Add("Hits");
            l.Add("HitsMax");
            l.Add("Hue");
            l.Add("HueMod");
            l.Add("Hunger");
            l.Add("Int");
            l.Add("IsBodyMod");
            l.Add("Karma");
            l.Add("Kills");
            l.Add("LightLevel");
            l.Add("Location");
            l.Add("MagicDamageAbsorb");
            l.Add("Mana");
            l.Add("ManaMax");
            l.Add("Map");
            l.Add("MeleeDamageAbsorb");
            l.Add("Mount");
            l.Add("Mounted");
            l.Add("NameMod");
            l.Add("Paralyzed");
            l.Add("PhysicalResistance");
            l.Add("Poisoned");
            l.Add("PoisonResistance");
            l.Add("Race");
            l.Add("RawDex");
            l.Add("RawInt");
            l.Add("RawName");
            l.Add("RawStatTotal");
            l.Add("RawStr");
            l.Add("Serial");
            l.Add("Squelched");
            l.Add("Stam");
            l.Add("StamMax");
            l.Add("StatCap");
            l.Add("Str");
            l.Add("Thirst");
            l.Add("TithingPoints");
            l.Add("Title");
            l.Add("TotalGold");
            l.Add("VirtualArmor");
            l.Add("VirtualArmorMod");
            l.Add("Warmode");
            l.Add("X");
            l.Add("Y");
            l.Add("Z");
            l.Add("Amount");
            l.Add("Decays");
            l.Add("Direction");
            l.Add("ItemID");
            l.Add("Layer");
            l.Add("LootType");
            l.Add("Movable");
            l.Add("QuestItem");
            l.Add("Visible");
            l.Add("Weight");

            return l;
        }

        /// <summary>
        /// Pairs an attachment type name with its list of signature strings. Assigning the struct
        /// copies it, but the copy shares the same List object, so addProp on any copy changes the
        /// signatures seen through every copy. In a default instance the list is null: Properties
        /// returns null, and addProp throws NullReferenceException.
        /// </summary>
        public struct XmlAttachment
        {
            private string _name;
            private List<string> _props;

            /// <summary>
            /// Name has a setter, but an element read through a List&lt;T&gt; indexer is a copy.
            /// The compiler rejects setting Name directly on the indexer result, so to rename an
            /// element, copy it out, set Name and store it back.
            /// </summary>
            public string Name { get { return _name; } set { _name = value; } }
            
            /// <summary>
            /// The property has only a getter, yet it returns the live list, so callers can still
            /// add, remove or clear signatures through it.
            /// </summary>
            public List<string> Properties { get { return _props; } }

            /// <summary>
            /// Stores the given list reference as is, so the caller's list and the struct stay
            /// linked, and a null argument gives the same null-list behaviour as a default
            /// instance. Each catalogue method passes a freshly created list, which keeps entries
            /// independent of one another.
            /// </summary>
            public XmlAttachment(string name, List<string> props)
            {
                _name = name;
                _props = props;
            }

            /// <summary>
            /// Appends one signature string to the shared list without checking for duplicates or
            /// empty strings. Remember that an empty string reads as the no-argument form.
            /// </summary>
            public void addProp(string props)
            {
                _props.Add(props);
            }
        }

        /// <summary>
        /// Same layout and behaviour as XmlAttachment: a name plus a signature list shared by
        /// reference, with the same caveats about copies and default instances. The keyword and
        /// item-type catalogues use this type.
        /// </summary>
        public struct XmlCommand
        {
            private string _name;
            private List<string> _props;

            public string Name { get { return _name; } set { _name = value; } }

            public List<string> Properties { get { return _props; } }

            public XmlCommand(string name, List<string> props)
            {
                _name = name;
                _props = props;
            }

            public void addProp(string props)
            {
                _props.Add(props);
            }
        }

        /// <summary>
        /// Pairs a display label with a code stored as text. Name can be set, but Value has no
        /// setter, so changing a code means constructing a new XmlValue.
        /// </summary>
        public struct XmlValue
        {
            private string _name;
            private string _value;

            public string Name { get { return _name; } set { _name = value; } }

            /// <summary>
            /// Value holds text such as "12", so callers that need a number must parse it:
            /// int.Parse("12") gives 12.
            /// </summary>
            public string Value { get { return _value; } }

            /// <summary>
            /// Neither argument is checked, so null or empty labels and values are stored as given.
            /// </summary>
            public XmlValue(string name, string value)
            {
                _name = name;
                _value = value;
            }
        }

        /// <summary>
        /// Returns animation labels paired with codes 0 through 34 in ascending order, so each
        /// entry's code equals its index in the returned list. Labels are not unique: "Fidget 3"
        /// appears with code 5 and again with code 34, so a label-to-code lookup that takes the
        /// first match always yields 5.
        /// </summary>
        public static List<XmlValue> Animations()
        {
            var li = new List<XmlValue>();

            li.Add(new XmlValue("Walk unarmed", "0"));
            li.Add(new XmlValue("Walk armed", "1"));
            li.Add(new XmlValue("Run unarmed", "2"));
            li.Add(new XmlValue("Run armed", "3"));
            li.Add(new XmlValue("Stand", "4"));
            li.Add(new XmlValue("Fidget 3", "5"));
            li.Add(new XmlValue("Fidget 2", "6"));
            li.Add(new XmlValue("Stand for one handed attack", "7"));
            li.Add(new XmlValue("Stand for two handed attack", "8"));
            li.Add(new XmlValue("Attack one handed", "9"));
            li.Add(new XmlValue("Attack unarmed 1", "10"));
            li.Add(new XmlValue("Attack unarmed 2", "11"));
            li.Add(new XmlValue("Attack two handed down", "12"));
            li.Add(new XmlValue("Attack two handed wide", "13"));
            li.Add(new XmlValue("Attack two handed jab", "14"));
            li.Add(new XmlValue("Walk in attack position", "15"));
            li.Add(new XmlValue("Cast directed", "16"));
            li.Add(new XmlValue("Cast area/summon", "17"));
            li.Add(new XmlValue("Attack bow and arrow", "18"));
            li.Add(new XmlValue("Attack crossbow", "19"));
            li.Add(new XmlValue("Take hit", "20"));
            li.Add(new XmlValue("Die 1", "21"));
            li.Add(new XmlValue("Die 2", "22"));
            li.Add(new XmlValue("Horseback ride slow", "23"));
            li.Add(new XmlValue("Horseback ride fast", "24"));
            li.Add(new XmlValue("Horseback stand", "25"));
            li.Add(new XmlValue("Horseback attack", "26"));
            li.Add(new XmlValue("Horseback attack bow and arrow", "27"));
            li.Add(new XmlValue("Horseback attack crossbow", "28"));
            li.Add(new XmlValue("Horseback Horseback slap horse", "29"));
            li.Add(new XmlValue("Turn", "30"));
            li.Add(new XmlValue("Attack unarmed and walk", "31"));
            li.Add(new XmlValue("Bow", "32"));
            li.Add(new XmlValue("Salute", "33"));
            li.Add(new XmlValue("Fidget 3", "34"));

            return li;
        }

        /// <summary>
        /// Returns font labels paired with codes 0 through 10, where each code again equals the
        /// entry's list index. The label for code 10 is the literal text "???".
        /// </summary>
        public static List<XmlValue> Fonts()
        {
            var li = new List<XmlValue>();

            li.Add(new XmlValue("Big", "0"));
            li.Add(new XmlValue("small light (old)", "1"));
            li.Add(new XmlValue("big light (old)", "2"));
            li.Add(new XmlValue("big bold (old)", "3"));
            li.Add(new XmlValue("Moon", "4"));
            li.Add(new XmlValue("italic grey", "5"));
            li.Add(new XmlValue("small", "6"));
            li.Add(new XmlValue("small bold", "7"));
            li.Add(new XmlValue("Runic", "8"));
            li.Add(new XmlValue("small light", "9"));
            li.Add(new XmlValue("???", "10"));

            return li;
        }

        /// <summary>
        /// Returns skill names written as single words with no spaces. The returned list has 55
        /// entries in a fixed order that is not alphabetical, so sort a copy if a sorted display is
        /// needed.
        /// </summary>
        public static List<string> Skills()
        {
            var li = new List<string>();

            li.Add("Alchemy");
            li.Add("Anatomy");
            li.Add("AnimalLore");
            li.Add("ItemID");
            li.Add("ArmsLore");
            li.Add("Parry");
            li.Add("Begging");
            li.Add("Blacksmith");
            li.Add("Fletching");
            li.Add("Peacemaking");
            li.Add("Camping");
            li.Add("Carpentry");
            li.Add("Cartography");
            li.Add("Cooking");
            li.Add("DetectHidden");
            li.Add("Discordance");
            li.Add("EvalInt");
            li.Add("Healing");
            li.Add("Fishing");
            li.Add("Forensics");
            li.Add("Herding");
            li.Add("Hiding");
            li.Add("Provocation");
            li.Add("Inscribe");
            li.Add("Lockpicking");
            li.Add("Magery");
            li.Add("MagicResist");
            li.Add("Tactics");
            li.Add("Snooping");
            li.Add("Musicianship");
            li.Add("Poisoning");
            li.Add("Archery");
            li.Add("SpiritSpeak");
            li.Add("Stealing");
            li.Add("Tailoring");
            li.Add("AnimalTaming");
            li.Add("TasteID");
            li.Add("Tinkering");
            li.Add("Tracking");
            li.Add("Veterinary");
            li.Add("Swords");
            li.Add("Macing");
            li.Add("Fencing");
            li.Add("Wrestling");
            li.Add("Lumberjacking");
            li.Add("Mining");
            li.Add("Meditation");
            li.Add("Stealth");
            li.Add("RemoveTrap");
            li.Add("Necromancy");
            li.Add("Focus");
            li.Add("Chivalry");
            li.Add("Bushido");
            li.Add("Ninjitsu");
            li.Add("Spellweaving");


            return li;
        }
    }
}
