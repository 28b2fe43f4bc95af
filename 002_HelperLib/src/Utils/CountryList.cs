/*
 * Builds two fixed string arrays: 246 entries from GetCountryList and 201 from GetNationality.
 * Each slot is filled by calling ar.ix with a hard-coded integer argument. Each method writes into
 * an array field owned by the instance and returns that same field. No input is taken, so each
 * result depends only on what ar.ix returns for those constants. The two lists are filled
 * independently: calling one never touches the other's array, and neither has to run first.
 */
namespace HelperLib.Utils
{
    /// <summary>
    /// Holds no state besides the two arrays; a new instance starts with both arrays allocated and
    /// every slot null until the matching Get method runs.
    /// </summary>
    public class CountryList
    {
        public CountryList() { }

        /// <summary>
        /// Allocated once per instance with 246 slots. GetCountryList refills it on every call and
        /// returns this same array object. Two calls on one instance therefore return references to
        /// one array, and an edit made through one reference is seen through the other until the
        /// next call rewrites that slot.
        /// </summary>
        string[] px = new string[246];
        /// <summary>
        /// Fills px slot by slot in ascending index order, calling ar.ix once per assignment with a
        /// literal argument, then returns px itself rather than a copy. If ar.ix throws, the
        /// exception leaves this method, and px keeps whatever slots were written before the
        /// failure.
        /// </summary>
        public string[] GetCountryList()
        {
            // An entry's position is the only order the list has, so callers that rely on
            // positions depend on each literal staying at its index. Inserting a line means
            // renumbering every later index by hand, and an entry past index 245 also needs the
            // array size raised.
            px[0] = ar.ix(898156324);
            px[1] = ar.ix(898156310);
            px[2] = ar.ix(898156290);
            px[3] = ar.ix(898156528);
            px[4] = ar.ix(898156518);
            px[5] = ar.ix(898156499);
            px[6] = ar.ix(898156481);
            px[7] = ar.ix(898156470);
            px[8] = ar.ix(898156453);
            px[9] = ar.ix(898156438);
            px[10] = ar.ix(898156424);
            px[11] = ar.ix(898154616);
            px[12] = ar.ix(898154606);
            px[13] = ar.ix(898154578);
            px[14] = ar.ix(898154562);
            px[15] = ar.ix(898154544);
            px[16] = ar.ix(898154529);
            px[17] = ar.ix(898154519);
            px[18] = ar.ix(898154501);
            px[19] = ar.ix(898154742);
            px[20] = ar.ix(898154725);
            px[21] = ar.ix(898154731);
            px[22] = ar.ix(898154713);
            px[23] = ar.ix(898154702);
            px[24] = ar.ix(898154674);
            px[25] = ar.ix(898154656);
            px[26] = ar.ix(898154645);
            px[27] = ar.ix(898154651);
            px[28] = ar.ix(898154872);
            px[29] = ar.ix(898154863);
            px[30] = ar.ix(898154843);
            px[31] = ar.ix(898154824);
            px[32] = ar.ix(898154773);
            px[33] = ar.ix(898154765);
            px[34] = ar.ix(898155004);
            px[35] = ar.ix(898154991);
            px[36] = ar.ix(898154973);
            px[37] = ar.ix(898154956);
            px[38] = ar.ix(898154931);
            px[39] = ar.ix(898154912);
            px[40] = ar.ix(898154897);
            px[41] = ar.ix(898154894);
            px[42] = ar.ix(898155117);
            px[43] = ar.ix(898155088);
            px[44] = ar.ix(898155076);
            px[45] = ar.ix(898155080);
            px[46] = ar.ix(898155047);
            px[47] = ar.ix(898155013);
            px[48] = ar.ix(898155252);
            px[49] = ar.ix(898155258);
            px[50] = ar.ix(898155246);
            px[51] = ar.ix(898155186);
            px[52] = ar.ix(898155181);
            // The argument values do not rise steadily along the list, so the sequence of
            // statements, not the numeric order of the arguments, decides where each result lands.
            px[53] = ar.ix(898155166);
            px[54] = ar.ix(898155146);
            px[55] = ar.ix(898155384);
            px[56] = ar.ix(898155363);
            px[57] = ar.ix(898155344);
            px[58] = ar.ix(898155341);
            px[59] = ar.ix(898155315);
            px[60] = ar.ix(898155298);
            px[61] = ar.ix(898155281);
            px[62] = ar.ix(898155274);
            px[63] = ar.ix(898155512);
            px[64] = ar.ix(898155500);
            px[65] = ar.ix(898155486);
            px[66] = ar.ix(898155446);
            px[67] = ar.ix(898155428);
            px[68] = ar.ix(898155434);
            px[69] = ar.ix(898155417);
            px[70] = ar.ix(898157691);
            px[71] = ar.ix(898157655);
            px[72] = ar.ix(898157658);
            px[73] = ar.ix(898157640);
            px[74] = ar.ix(898157629);
            px[75] = ar.ix(898157609);
            px[76] = ar.ix(898157568);
            px[77] = ar.ix(898157794);
            px[78] = ar.ix(898157782);
            px[79] = ar.ix(898157787);
            px[80] = ar.ix(898157769);
            px[81] = ar.ix(898157759);
            px[82] = ar.ix(898157731);
            px[83] = ar.ix(898157715);
            px[84] = ar.ix(898157696);
            px[85] = ar.ix(898157936);
            px[86] = ar.ix(898157926);
            px[87] = ar.ix(898157911);
            px[88] = ar.ix(898157914);
            px[89] = ar.ix(898157898);
            px[90] = ar.ix(898157881);
            px[91] = ar.ix(898157870);
            px[92] = ar.ix(898157850);
            px[93] = ar.ix(898157839);
            px[94] = ar.ix(898158067);
            px[95] = ar.ix(898158043);
            px[96] = ar.ix(898158026);
            px[97] = ar.ix(898158010);
            px[98] = ar.ix(898157992);
            px[99] = ar.ix(898157982);
            px[100] = ar.ix(898157954);
            px[101] = ar.ix(898158194);
            px[102] = ar.ix(898158162);
            px[103] = ar.ix(898158149);
            px[104] = ar.ix(898158155);
            px[105] = ar.ix(898158117);
            px[106] = ar.ix(898158122);
            px[107] = ar.ix(898158110);
            px[108] = ar.ix(898158092);
            px[109] = ar.ix(898158320);
            px[110] = ar.ix(898158309);
            px[111] = ar.ix(898158314);
            // No check skips work already done: each call runs every ar.ix call again, even when
            // px was filled by an earlier call on the same instance.
            px[112] = ar.ix(898158299);
            px[113] = ar.ix(898158287);
            px[114] = ar.ix(898158270);
            px[115] = ar.ix(898158211);
            px[116] = ar.ix(898158436);
            px[117] = ar.ix(898158441);
            px[118] = ar.ix(898158426);
            px[119] = ar.ix(898158369);
            px[120] = ar.ix(898158358);
            px[121] = ar.ix(898158340);
            px[122] = ar.ix(898158346);
            px[123] = ar.ix(898158584);
            px[124] = ar.ix(898158557);
            px[125] = ar.ix(898158537);
            px[126] = ar.ix(898158521);
            px[127] = ar.ix(898158506);
            px[128] = ar.ix(898158494);
            px[129] = ar.ix(898156655);
            px[130] = ar.ix(898156632);
            px[131] = ar.ix(898156621);
            px[132] = ar.ix(898156604);
            px[133] = ar.ix(898156579);
            px[134] = ar.ix(898156566);
            px[135] = ar.ix(898156570);
            px[136] = ar.ix(898156785);
            px[137] = ar.ix(898156770);
            px[138] = ar.ix(898156755);
            px[139] = ar.ix(898156739);
            px[140] = ar.ix(898156721);
            px[141] = ar.ix(898156710);
            px[142] = ar.ix(898156684);
            px[143] = ar.ix(898156914);
            px[144] = ar.ix(898156903);
            px[145] = ar.ix(898156886);
            px[146] = ar.ix(898156871);
            px[147] = ar.ix(898156848);
            px[148] = ar.ix(898156838);
            px[149] = ar.ix(898156823);
            px[150] = ar.ix(898156805);
            px[151] = ar.ix(898156811);
            px[152] = ar.ix(898157055);
            px[153] = ar.ix(898157027);
            px[154] = ar.ix(898157021);
            px[155] = ar.ix(898156976);
            px[156] = ar.ix(898156972);
            px[157] = ar.ix(898156958);
            px[158] = ar.ix(898156942);
            px[159] = ar.ix(898157170);
            px[160] = ar.ix(898157152);
            px[161] = ar.ix(898157163);
            px[162] = ar.ix(898157120);
            px[163] = ar.ix(898157095);
            px[164] = ar.ix(898157076);
            px[165] = ar.ix(898157087);
            px[166] = ar.ix(898157070);
            px[167] = ar.ix(898157298);
            px[168] = ar.ix(898157272);
            px[169] = ar.ix(898157261);
            px[170] = ar.ix(898157220);
            px[171] = ar.ix(898157227);
            px[172] = ar.ix(898157214);
            px[173] = ar.ix(898157192);
            px[174] = ar.ix(898157439);
            px[175] = ar.ix(898157420);
            px[176] = ar.ix(898157395);
            px[177] = ar.ix(898157389);
            px[178] = ar.ix(898157361);
            px[179] = ar.ix(898157351);
            px[180] = ar.ix(898157333);
            px[181] = ar.ix(898157326);
            px[182] = ar.ix(898157555);
            px[183] = ar.ix(898157546);
            px[184] = ar.ix(898157509);
            px[185] = ar.ix(898157497);
            px[186] = ar.ix(898157483);
            px[187] = ar.ix(898157446);
            px[188] = ar.ix(898151526);
            px[189] = ar.ix(898151501);
            px[190] = ar.ix(898151473);
            px[191] = ar.ix(898151458);
            px[192] = ar.ix(898151430);
            px[193] = ar.ix(898151665);
            px[194] = ar.ix(898151655);
            px[195] = ar.ix(898151636);
            px[196] = ar.ix(898151621);
            px[197] = ar.ix(898151600);
            px[198] = ar.ix(898151584);
            px[199] = ar.ix(898151575);
            px[200] = ar.ix(898151558);
            px[201] = ar.ix(898151804);
            px[202] = ar.ix(898151778);
            px[203] = ar.ix(898151773);
            px[204] = ar.ix(898151720);
            px[205] = ar.ix(898151708);
            px[206] = ar.ix(898151692);
            px[207] = ar.ix(898151920);
            px[208] = ar.ix(898151911);
            px[209] = ar.ix(898151876);
            px[210] = ar.ix(898151860);
            px[211] = ar.ix(898151865);
            px[212] = ar.ix(898151851);
            px[213] = ar.ix(898151822);
            px[214] = ar.ix(898152046);
            px[215] = ar.ix(898152031);
            px[216] = ar.ix(898151994);
            px[217] = ar.ix(898151977);
            px[218] = ar.ix(898151963);
            px[219] = ar.ix(898151950);
            px[220] = ar.ix(898152188);
            px[221] = ar.ix(898152160);
            px[222] = ar.ix(898152154);
            px[223] = ar.ix(898152136);
            px[224] = ar.ix(898152125);
            px[225] = ar.ix(898152104);
            px[226] = ar.ix(898152079);
            px[227] = ar.ix(898152316);
            px[228] = ar.ix(898152289);
            px[229] = ar.ix(898152279);
            px[230] = ar.ix(898152266);
            px[231] = ar.ix(898152231);
            px[232] = ar.ix(898152211);
            px[233] = ar.ix(898152422);
            px[234] = ar.ix(898152404);
            px[235] = ar.ix(898152389);
            px[236] = ar.ix(898152395);
            px[237] = ar.ix(898152364);
            px[238] = ar.ix(898152348);
            px[239] = ar.ix(898152323);
            px[240] = ar.ix(898150497);
            px[241] = ar.ix(898150468);
            px[242] = ar.ix(898150460);
            px[243] = ar.ix(898150441);
            px[244] = ar.ix(898150429);
            // Last slot of the 246-entry array. Index 245 is the upper bound, and an assignment
            // beyond it would throw IndexOutOfRangeException at run time rather than fail to
            // compile.
            px[245] = ar.ix(898150402);

            // The caller receives the instance's own array. A later call on this instance rewrites
            // those slots in place rather than producing a new array.
            return px;
        }




        /// <summary>
        /// Its length of 201 differs from the country array's 246, so an index valid in px is not
        /// always valid in py. Code that pairs the two lists position by position must stop at
        /// index 200.
        /// </summary>
        string[] py = new string[201];
        /// <summary>
        /// Follows the same pattern as GetCountryList: indices 0 through 200 in ascending order,
        /// one ar.ix call each, then py itself is returned. Nothing is cached, so every call
        /// repeats all 201 calls.
        /// </summary>
        public string[] GetNationality()
        {
            py[0] = ar.ix(898150641);
            py[1] = ar.ix(898150630);
            py[2] = ar.ix(898150613);
            py[3] = ar.ix(898150596);
            py[4] = ar.ix(898150603);
            py[5] = ar.ix(898150586);
            py[6] = ar.ix(898150568);
            py[7] = ar.ix(898150552);
            py[8] = ar.ix(898150538);
            py[9] = ar.ix(898150777);
            py[10] = ar.ix(898150762);
            py[11] = ar.ix(898150745);
            py[12] = ar.ix(898150731);
            py[13] = ar.ix(898150714);
            py[14] = ar.ix(898150697);
            py[15] = ar.ix(898150683);
            py[16] = ar.ix(898150667);
            py[17] = ar.ix(898150907);
            py[18] = ar.ix(898150890);
            py[19] = ar.ix(898150875);
            py[20] = ar.ix(898150857);
            py[21] = ar.ix(898150840);
            py[22] = ar.ix(898150831);
            py[23] = ar.ix(898150815);
            py[24] = ar.ix(898150798);
            py[25] = ar.ix(898151036);
            py[26] = ar.ix(898151020);
            py[27] = ar.ix(898150994);
            py[28] = ar.ix(898150977);
            py[29] = ar.ix(898150961);
            py[30] = ar.ix(898150945);
            py[31] = ar.ix(898150935);
            py[32] = ar.ix(898150919);
            py[33] = ar.ix(898151159);
            py[34] = ar.ix(898151137);
            py[35] = ar.ix(898151120);
            py[36] = ar.ix(898151107);
            py[37] = ar.ix(898151097);
            py[38] = ar.ix(898151087);
            py[39] = ar.ix(898151069);
            py[40] = ar.ix(898151043);
            py[41] = ar.ix(898151283);
            py[42] = ar.ix(898151265);
            py[43] = ar.ix(898151265);
            py[44] = ar.ix(898151249);
            py[45] = ar.ix(898151235);
            py[46] = ar.ix(898151218);
            py[47] = ar.ix(898151206);
            py[48] = ar.ix(898151188);
            py[49] = ar.ix(898151192);
            py[50] = ar.ix(898155315);
            py[51] = ar.ix(898151181);
            py[52] = ar.ix(898151181);
            py[53] = ar.ix(898151421);
            py[54] = ar.ix(898151393);
            py[55] = ar.ix(898151376);
            py[56] = ar.ix(898151361);
            py[57] = ar.ix(898151357);
            py[58] = ar.ix(898151342);
            py[59] = ar.ix(898151325);
            py[60] = ar.ix(898151299);
            // Each slot is set by its own statement, so the compiler does not check that every
            // index from 0 to 200 is covered. An index with no assignment would stay null in the
            // returned array.
            py[61] = ar.ix(898153572);
            py[62] = ar.ix(898153579);
            py[63] = ar.ix(898153562);
            py[64] = ar.ix(898153546);
            py[65] = ar.ix(898153535);
            py[66] = ar.ix(898153518);
            py[67] = ar.ix(898153500);
            py[68] = ar.ix(898153473);
            py[69] = ar.ix(898153712);
            py[70] = ar.ix(898153702);
            py[71] = ar.ix(898153685);
            py[72] = ar.ix(898153690);
            py[73] = ar.ix(898153673);
            py[74] = ar.ix(898153661);
            py[75] = ar.ix(898153645);
            py[76] = ar.ix(898153630);
            py[77] = ar.ix(898153845);
            py[78] = ar.ix(898153851);
            py[79] = ar.ix(898153834);
            py[80] = ar.ix(898153816);
            py[81] = ar.ix(898153780);
            py[82] = ar.ix(898153787);
            py[83] = ar.ix(898153771);
            py[84] = ar.ix(898153733);
            py[85] = ar.ix(898153973);
            py[86] = ar.ix(898153978);
            py[87] = ar.ix(898153963);
            py[88] = ar.ix(898153945);
            py[89] = ar.ix(898153933);
            py[90] = ar.ix(898153933);
            py[91] = ar.ix(898153905);
            py[92] = ar.ix(898153895);
            py[93] = ar.ix(898153877);
            py[94] = ar.ix(898153883);
            py[95] = ar.ix(898153866);
            py[96] = ar.ix(898154105);
            py[97] = ar.ix(898154089);
            py[98] = ar.ix(898154075);
            py[99] = ar.ix(898154056);
            py[100] = ar.ix(898154019);
            py[101] = ar.ix(898154001);
            py[102] = ar.ix(898153990);
            py[103] = ar.ix(898154228);
            py[104] = ar.ix(898154234);
            py[105] = ar.ix(898154217);
            py[106] = ar.ix(898154200);
            py[107] = ar.ix(898154189);
            py[108] = ar.ix(898154171);
            py[109] = ar.ix(898154132);
            py[110] = ar.ix(898154119);
            py[111] = ar.ix(898154352);
            py[112] = ar.ix(898154343);
            py[113] = ar.ix(898154326);
            py[114] = ar.ix(898154310);
            py[115] = ar.ix(898154293);
            py[116] = ar.ix(898154298);
            py[117] = ar.ix(898154280);
            py[118] = ar.ix(898154266);
            py[119] = ar.ix(898154484);
            py[120] = ar.ix(898154468);
            py[121] = ar.ix(898154474);
            py[122] = ar.ix(898154436);
            py[123] = ar.ix(898154443);
            py[124] = ar.ix(898154425);
            py[125] = ar.ix(898154409);
            py[126] = ar.ix(898154392);
            py[127] = ar.ix(898154382);
            // A failing ar.ix call here would leave slots 0 through 127 filled from this call and
            // the later slots holding whatever an earlier call on this instance left, or null on a
            // first call.
            py[128] = ar.ix(898152573);
            py[129] = ar.ix(898152558);
            py[130] = ar.ix(898152541);
            py[131] = ar.ix(898152515);
            py[132] = ar.ix(898152498);
            py[133] = ar.ix(898152493);
            py[134] = ar.ix(898152473);
            py[135] = ar.ix(898152459);
            py[136] = ar.ix(898152676);
            py[137] = ar.ix(898152683);
            py[138] = ar.ix(898152666);
            py[139] = ar.ix(898152629);
            py[140] = ar.ix(898152610);
            py[141] = ar.ix(898152594);
            py[142] = ar.ix(898152582);
            py[143] = ar.ix(898152822);
            py[144] = ar.ix(898152804);
            py[145] = ar.ix(898152789);
            py[146] = ar.ix(898152781);
            py[147] = ar.ix(898152766);
            py[148] = ar.ix(898152749);
            py[149] = ar.ix(898152722);
            py[150] = ar.ix(898152707);
            py[151] = ar.ix(898152944);
            py[152] = ar.ix(898152935);
            py[153] = ar.ix(898152917);
            py[154] = ar.ix(898152923);
            py[155] = ar.ix(898152886);
            py[156] = ar.ix(898152871);
            py[157] = ar.ix(898152852);
            py[158] = ar.ix(898152839);
            py[159] = ar.ix(898153072);
            py[160] = ar.ix(898153060);
            py[161] = ar.ix(898153067);
            py[162] = ar.ix(898153028);
            py[163] = ar.ix(898153034);
            py[164] = ar.ix(898152996);
            py[165] = ar.ix(898152977);
            py[166] = ar.ix(898152963);
            py[167] = ar.ix(898153203);
            py[168] = ar.ix(898153187);
            py[169] = ar.ix(898153178);
            py[170] = ar.ix(898153167);
            py[171] = ar.ix(898153147);
            py[172] = ar.ix(898153110);
            py[173] = ar.ix(898153092);
            py[174] = ar.ix(898153333);
            py[175] = ar.ix(898153316);
            py[176] = ar.ix(898153300);
            py[177] = ar.ix(898153304);
            py[178] = ar.ix(898153294);
            py[179] = ar.ix(898153266);
            py[180] = ar.ix(898153255);
            py[181] = ar.ix(898153239);
            py[182] = ar.ix(898153243);
            py[183] = ar.ix(898153227);
            py[184] = ar.ix(898153470);
            py[185] = ar.ix(898153453);
            py[186] = ar.ix(898153426);
            py[187] = ar.ix(898153394);
            py[188] = ar.ix(898153377);
            py[189] = ar.ix(898153367);
            py[190] = ar.ix(898153350);
            py[191] = ar.ix(898147444);
            py[192] = ar.ix(898147428);
            py[193] = ar.ix(898147412);
            py[194] = ar.ix(898147398);
            py[195] = ar.ix(898147383);
            py[196] = ar.ix(898147360);
            py[197] = ar.ix(898147360);
            py[198] = ar.ix(898147348);
            py[199] = ar.ix(898147355);
            // Index 200 is the final slot of py. Together with the 201-element allocation it fixes
            // the list's length, so both must change together when entries are added.
            py[200] = ar.ix(898147337);

            // Returns py itself. A fresh CountryList per use gives each caller its own arrays,
            // while a shared instance makes every caller see one array that each GetNationality
            // call refills.
            return py;
        }
    }
}
