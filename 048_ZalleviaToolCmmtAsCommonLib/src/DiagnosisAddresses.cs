using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Class describing all diagnosis addresses 
    /// </summary>
    public static class DiagnosisAddresses
    {
        /// <summary>
        ///  Diagnosis number D0.302186731.0
        /// </summary>
        public const string D0_302186731_0_AddressString = "D0.302186731.0";

        /// <summary>
        ///  Diagnosis number D0.302186731.1
        /// </summary>
        public const string D0_302186731_1_AddressString = "D0.302186731.1";

        /// <summary>
        ///  Diagnosis number D0.302186731.2
        /// </summary>
        public const string D0_302186731_2_AddressString = "D0.302186731.2";

        /// <summary>
        ///  Diagnosis number D0.184877256.0
        /// </summary>
        public const string D0_184877256_0_AddressString = "D0.184877256.0";

        /// <summary>
        ///  Diagnosis number D0.285278432.0
        /// </summary>
        public const string D0_285278432_0_AddressString = "D0.285278432.0";

        /// <summary>
        ///  Diagnosis number D0.285278433.0
        /// </summary>
        public const string D0_285278433_0_AddressString = "D0.285278433.0";

        /// <summary>
        ///  Diagnosis number D0.184615071.0
        /// </summary>
        public const string D0_184615071_0_AddressString = "D0.184615071.0";

        /// <summary>
        ///  Diagnosis number D0.184615072.0
        /// </summary>
        public const string D0_184615072_0_AddressString = "D0.184615072.0";

        /// <summary>
        ///  Diagnosis number D0.268501213.0
        /// </summary>
        public const string D0_268501213_0_AddressString = "D0.268501213.0";

        /// <summary>
        ///  Diagnosis number D0.268501214.0
        /// </summary>
        public const string D0_268501214_0_AddressString = "D0.268501214.0";

        /// <summary>
        ///  Diagnosis number D0.268501215.0
        /// </summary>
        public const string D0_268501215_0_AddressString = "D0.268501215.0";

        /// <summary>
        ///  Diagnosis number D0.184680612.0
        /// </summary>
        public const string D0_184680612_0_AddressString = "D0.184680612.0";

        /// <summary>
        ///  Diagnosis number D0.184680613.0
        /// </summary>
        public const string D0_184680613_0_AddressString = "D0.184680613.0";

        /// <summary>
        ///  Diagnosis number D0.184680614.0
        /// </summary>
        public const string D0_184680614_0_AddressString = "D0.184680614.0";

        /// <summary>
        ///  Diagnosis number D0.184680615.0
        /// </summary>
        public const string D0_184680615_0_AddressString = "D0.184680615.0";

        /// <summary>
        ///  Diagnosis number D0.184680616.0
        /// </summary>
        public const string D0_184680616_0_AddressString = "D0.184680616.0";

        /// <summary>
        ///  Diagnosis number D0.184680617.0
        /// </summary>
        public const string D0_184680617_0_AddressString = "D0.184680617.0";

        /// <summary>
        ///  Diagnosis number D0.184680618.0
        /// </summary>
        public const string D0_184680618_0_AddressString = "D0.184680618.0";

        /// <summary>
        ///  Diagnosis number D0.184680619.0
        /// </summary>
        public const string D0_184680619_0_AddressString = "D0.184680619.0";

        /// <summary>
        ///  Diagnosis number D0.184680620.0
        /// </summary>
        public const string D0_184680620_0_AddressString = "D0.184680620.0";

        /// <summary>
        ///  Diagnosis number D0.33685534.0
        /// </summary>
        public const string D0_33685534_0_AddressString = "D0.33685534.0";

        /// <summary>
        ///  Diagnosis number D0.33685535.0
        /// </summary>
        public const string D0_33685535_0_AddressString = "D0.33685535.0";

        /// <summary>
        ///  Diagnosis number D0.33685536.0
        /// </summary>
        public const string D0_33685536_0_AddressString = "D0.33685536.0";

        /// <summary>
        ///  Diagnosis number D0.33685537.0
        /// </summary>
        public const string D0_33685537_0_AddressString = "D0.33685537.0";

        /// <summary>
        ///  Diagnosis number D0.33685538.0
        /// </summary>
        public const string D0_33685538_0_AddressString = "D0.33685538.0";

        /// <summary>
        ///  Diagnosis number D0.33685539.0
        /// </summary>
        public const string D0_33685539_0_AddressString = "D0.33685539.0";

        /// <summary>
        ///  Diagnosis number D0.184615073.0
        /// </summary>
        public const string D0_184615073_0_AddressString = "D0.184615073.0";

        /// <summary>
        ///  Diagnosis number D0.184615074.0
        /// </summary>
        public const string D0_184615074_0_AddressString = "D0.184615074.0";

        /// <summary>
        ///  Diagnosis number D0.218169558.0
        /// </summary>
        public const string D0_218169558_0_AddressString = "D0.218169558.0";

        /// <summary>
        ///  Diagnosis number D0.218169558.1
        /// </summary>
        public const string D0_218169558_1_AddressString = "D0.218169558.1";

        /// <summary>
        ///  Diagnosis number D0.218169559.0
        /// </summary>
        public const string D0_218169559_0_AddressString = "D0.218169559.0";

        /// <summary>
        ///  Diagnosis number D0.218169560.0
        /// </summary>
        public const string D0_218169560_0_AddressString = "D0.218169560.0";

        /// <summary>
        ///  Diagnosis number D0.100663380.0
        /// </summary>
        public const string D0_100663380_0_AddressString = "D0.100663380.0";

        /// <summary>
        ///  Diagnosis number D0.134480014.0
        /// </summary>
        public const string D0_134480014_0_AddressString = "D0.134480014.0";

        /// <summary>
        ///  Diagnosis number D0.134480015.0
        /// </summary>
        public const string D0_134480015_0_AddressString = "D0.134480015.0";

        /// <summary>
        ///  Diagnosis number D0.134480153.0
        /// </summary>
        public const string D0_134480153_0_AddressString = "D0.134480153.0";

        /// <summary>
        ///  Diagnosis number D0.184877247.0
        /// </summary>
        public const string D0_184877247_0_AddressString = "D0.184877247.0";

        /// <summary>
        ///  Diagnosis number D0.184877248.0
        /// </summary>
        public const string D0_184877248_0_AddressString = "D0.184877248.0";

        /// <summary>
        ///  Diagnosis number D0.184877249.0
        /// </summary>
        public const string D0_184877249_0_AddressString = "D0.184877249.0";

        /// <summary>
        ///  Diagnosis number D0.184877250.0
        /// </summary>
        public const string D0_184877250_0_AddressString = "D0.184877250.0";

        /// <summary>
        ///  Diagnosis number D0.184877251.0
        /// </summary>
        public const string D0_184877251_0_AddressString = "D0.184877251.0";

        /// <summary>
        ///  Diagnosis number D0.184877252.0
        /// </summary>
        public const string D0_184877252_0_AddressString = "D0.184877252.0";

        /// <summary>
        ///  Diagnosis number D0.184877253.0
        /// </summary>
        public const string D0_184877253_0_AddressString = "D0.184877253.0";

        /// <summary>
        ///  Diagnosis number D0.184877254.0
        /// </summary>
        public const string D0_184877254_0_AddressString = "D0.184877254.0";

        /// <summary>
        ///  Diagnosis number D0.302055652.0
        /// </summary>
        public const string D0_302055652_0_AddressString = "D0.302055652.0";

        /// <summary>
        ///  Diagnosis number D0.302055653.0
        /// </summary>
        public const string D0_302055653_0_AddressString = "D0.302055653.0";

        /// <summary>
        ///  Diagnosis number D0.301989980.0
        /// </summary>
        public const string D0_301989980_0_AddressString = "D0.301989980.0";

        /// <summary>
        ///  Diagnosis number D0.301989980.1
        /// </summary>
        public const string D0_301989980_1_AddressString = "D0.301989980.1";

        /// <summary>
        ///  Diagnosis number D0.301989981.0
        /// </summary>
        public const string D0_301989981_0_AddressString = "D0.301989981.0";

        /// <summary>
        ///  Diagnosis number D0.301989981.1
        /// </summary>
        public const string D0_301989981_1_AddressString = "D0.301989981.1";

        /// <summary>
        ///  Diagnosis number D0.301989982.0
        /// </summary>
        public const string D0_301989982_0_AddressString = "D0.301989982.0";

        /// <summary>
        ///  Diagnosis number D0.301989982.1
        /// </summary>
        public const string D0_301989982_1_AddressString = "D0.301989982.1";

        /// <summary>
        ///  Diagnosis number D0.301989983.0
        /// </summary>
        public const string D0_301989983_0_AddressString = "D0.301989983.0";

        /// <summary>
        ///  Diagnosis number D0.301989983.1
        /// </summary>
        public const string D0_301989983_1_AddressString = "D0.301989983.1";

        /// <summary>
        ///  Diagnosis number D0.301989984.0
        /// </summary>
        public const string D0_301989984_0_AddressString = "D0.301989984.0";

        /// <summary>
        ///  Diagnosis number D0.301989984.1
        /// </summary>
        public const string D0_301989984_1_AddressString = "D0.301989984.1";

        /// <summary>
        ///  Diagnosis number D0.301990115.0
        /// </summary>
        public const string D0_301990115_0_AddressString = "D0.301990115.0";

        /// <summary>
        ///  Diagnosis number D0.301990115.1
        /// </summary>
        public const string D0_301990115_1_AddressString = "D0.301990115.1";

        /// <summary>
        ///  Diagnosis number D0.33816618.0
        /// </summary>
        public const string D0_33816618_0_AddressString = "D0.33816618.0";

        /// <summary>
        ///  Diagnosis number D0.33816618.1
        /// </summary>
        public const string D0_33816618_1_AddressString = "D0.33816618.1";

        /// <summary>
        ///  Diagnosis number D0.33816619.0
        /// </summary>
        public const string D0_33816619_0_AddressString = "D0.33816619.0";

        /// <summary>
        ///  Diagnosis number D0.33816619.1
        /// </summary>
        public const string D0_33816619_1_AddressString = "D0.33816619.1";

        /// <summary>
        ///  Diagnosis number D0.167837851.0
        /// </summary>
        public const string D0_167837851_0_AddressString = "D0.167837851.0";

        /// <summary>
        ///  Diagnosis number D0.167837853.0
        /// </summary>
        public const string D0_167837853_0_AddressString = "D0.167837853.0";

        /// <summary>
        ///  Diagnosis number D0.167837854.0
        /// </summary>
        public const string D0_167837854_0_AddressString = "D0.167837854.0";

        /// <summary>
        ///  Diagnosis number D0.167837895.0
        /// </summary>
        public const string D0_167837895_0_AddressString = "D0.167837895.0";

        /// <summary>
        ///  Diagnosis number D0.184811701.0
        /// </summary>
        public const string D0_184811701_0_AddressString = "D0.184811701.0";

        /// <summary>
        ///  Diagnosis number D0.184811702.0
        /// </summary>
        public const string D0_184811702_0_AddressString = "D0.184811702.0";

        /// <summary>
        ///  Diagnosis number D0.184811703.0
        /// </summary>
        public const string D0_184811703_0_AddressString = "D0.184811703.0";

        /// <summary>
        ///  Diagnosis number D0.184811704.0
        /// </summary>
        public const string D0_184811704_0_AddressString = "D0.184811704.0";

        /// <summary>
        ///  Diagnosis number D0.184811705.0
        /// </summary>
        public const string D0_184811705_0_AddressString = "D0.184811705.0";

        /// <summary>
        ///  Diagnosis number D0.184811706.0
        /// </summary>
        public const string D0_184811706_0_AddressString = "D0.184811706.0";

        /// <summary>
        ///  Diagnosis number D0.184811707.0
        /// </summary>
        public const string D0_184811707_0_AddressString = "D0.184811707.0";

        /// <summary>
        ///  Diagnosis number D0.184811708.0
        /// </summary>
        public const string D0_184811708_0_AddressString = "D0.184811708.0";

        /// <summary>
        ///  Diagnosis number D0.184811709.0
        /// </summary>
        public const string D0_184811709_0_AddressString = "D0.184811709.0";

        /// <summary>
        ///  Diagnosis number D0.184811710.0
        /// </summary>
        public const string D0_184811710_0_AddressString = "D0.184811710.0";

        /// <summary>
        ///  Diagnosis number D0.134217867.0
        /// </summary>
        public const string D0_134217867_0_AddressString = "D0.134217867.0";

        /// <summary>
        ///  Diagnosis number D0.185073870.0
        /// </summary>
        public const string D0_185073870_0_AddressString = "D0.185073870.0";

        /// <summary>
        ///  Diagnosis number D0.185073871.0
        /// </summary>
        public const string D0_185073871_0_AddressString = "D0.185073871.0";

        /// <summary>
        ///  Diagnosis number D0.302121190.0
        /// </summary>
        public const string D0_302121190_0_AddressString = "D0.302121190.0";

        /// <summary>
        ///  Diagnosis number D0.302121191.0
        /// </summary>
        public const string D0_302121191_0_AddressString = "D0.302121191.0";

        /// <summary>
        ///  Diagnosis number D0.302121192.0
        /// </summary>
        public const string D0_302121192_0_AddressString = "D0.302121192.0";

        /// <summary>
        ///  Diagnosis number D0.302121193.0
        /// </summary>
        public const string D0_302121193_0_AddressString = "D0.302121193.0";

        /// <summary>
        ///  Diagnosis number D0.302121194.0
        /// </summary>
        public const string D0_302121194_0_AddressString = "D0.302121194.0";

        /// <summary>
        ///  Diagnosis number D0.302121236.0
        /// </summary>
        public const string D0_302121236_0_AddressString = "D0.302121236.0";

        /// <summary>
        ///  Diagnosis number D0.185008332.0
        /// </summary>
        public const string D0_185008332_0_AddressString = "D0.185008332.0";

        /// <summary>
        ///  Diagnosis number D0.185008333.0
        /// </summary>
        public const string D0_185008333_0_AddressString = "D0.185008333.0";

        /// <summary>
        ///  Diagnosis number D0.185008399.0
        /// </summary>
        public const string D0_185008399_0_AddressString = "D0.185008399.0";

        /// <summary>
        ///  Diagnosis number D0.100663381.0
        /// </summary>
        public const string D0_100663381_0_AddressString = "D0.100663381.0";

        /// <summary>
        ///  Diagnosis number D0.167837849.0
        /// </summary>
        public const string D0_167837849_0_AddressString = "D0.167837849.0";

        /// <summary>
        ///  Diagnosis number D0.167837850.0
        /// </summary>
        public const string D0_167837850_0_AddressString = "D0.167837850.0";

        /// <summary>
        ///  Diagnosis number D0.167837945.0
        /// </summary>
        public const string D0_167837945_0_AddressString = "D0.167837945.0";

        /// <summary>
        ///  Diagnosis number D0.184615156.0
        /// </summary>
        public const string D0_184615156_0_AddressString = "D0.184615156.0";

        /// <summary>
        ///  Diagnosis number D0.184942795.0
        /// </summary>
        public const string D0_184942795_0_AddressString = "D0.184942795.0";

        /// <summary>
        ///  Diagnosis number D0.302252268.0
        /// </summary>
        public const string D0_302252268_0_AddressString = "D0.302252268.0";

        /// <summary>
        ///  Diagnosis number D0.302252269.0
        /// </summary>
        public const string D0_302252269_0_AddressString = "D0.302252269.0";

        /// <summary>
        ///  Diagnosis number D0.302252270.0
        /// </summary>
        public const string D0_302252270_0_AddressString = "D0.302252270.0";

        /// <summary>
        ///  Diagnosis number D0.33751076.0
        /// </summary>
        public const string D0_33751076_0_AddressString = "D0.33751076.0";

        /// <summary>
        ///  Diagnosis number D0.33751077.0
        /// </summary>
        public const string D0_33751077_0_AddressString = "D0.33751077.0";

        /// <summary>
        ///  Diagnosis number D0.33751078.0
        /// </summary>
        public const string D0_33751078_0_AddressString = "D0.33751078.0";

        /// <summary>
        ///  Diagnosis number D0.33751079.0
        /// </summary>
        public const string D0_33751079_0_AddressString = "D0.33751079.0";

        /// <summary>
        ///  Diagnosis number D0.33751080.0
        /// </summary>
        public const string D0_33751080_0_AddressString = "D0.33751080.0";

        /// <summary>
        ///  Diagnosis number D0.33751081.0
        /// </summary>
        public const string D0_33751081_0_AddressString = "D0.33751081.0";

        /// <summary>
        ///  Diagnosis number D0.100991073.0
        /// </summary>
        public const string D0_100991073_0_AddressString = "D0.100991073.0";

        /// <summary>
        ///  Diagnosis number D0.100991074.0
        /// </summary>
        public const string D0_100991074_0_AddressString = "D0.100991074.0";

        /// <summary>
        ///  Diagnosis number D0.100991075.0
        /// </summary>
        public const string D0_100991075_0_AddressString = "D0.100991075.0";

        /// <summary>
        ///  Diagnosis number D0.100991076.0
        /// </summary>
        public const string D0_100991076_0_AddressString = "D0.100991076.0";

        /// <summary>
        ///  Diagnosis number D0.100991077.0
        /// </summary>
        public const string D0_100991077_0_AddressString = "D0.100991077.0";

        /// <summary>
        ///  Diagnosis number D0.100991078.0
        /// </summary>
        public const string D0_100991078_0_AddressString = "D0.100991078.0";

        /// <summary>
        ///  Diagnosis number D0.100991079.0
        /// </summary>
        public const string D0_100991079_0_AddressString = "D0.100991079.0";

        /// <summary>
        ///  Diagnosis number D0.100991080.0
        /// </summary>
        public const string D0_100991080_0_AddressString = "D0.100991080.0";

        /// <summary>
        ///  Diagnosis number D0.100991081.0
        /// </summary>
        public const string D0_100991081_0_AddressString = "D0.100991081.0";

        /// <summary>
        ///  Diagnosis number D0.100991082.0
        /// </summary>
        public const string D0_100991082_0_AddressString = "D0.100991082.0";

        /// <summary>
        ///  Diagnosis number D0.100991083.0
        /// </summary>
        public const string D0_100991083_0_AddressString = "D0.100991083.0";

        /// <summary>
        ///  Diagnosis number D0.100991084.0
        /// </summary>
        public const string D0_100991084_0_AddressString = "D0.100991084.0";

        /// <summary>
        ///  Diagnosis number D0.184877257.0
        /// </summary>
        public const string D0_184877257_0_AddressString = "D0.184877257.0";

        /// <summary>
        ///  Diagnosis number D0.184877258.0
        /// </summary>
        public const string D0_184877258_0_AddressString = "D0.184877258.0";

        /// <summary>
        ///  Diagnosis number D0.16973843.0
        /// </summary>
        public const string D0_16973843_0_AddressString = "D0.16973843.0";

        /// <summary>
        ///  Diagnosis number D0.16973844.0
        /// </summary>
        public const string D0_16973844_0_AddressString = "D0.16973844.0";

        /// <summary>
        ///  Diagnosis number D0.16973845.0
        /// </summary>
        public const string D0_16973845_0_AddressString = "D0.16973845.0";

        /// <summary>
        ///  Diagnosis number D0.184746157.0
        /// </summary>
        public const string D0_184746157_0_AddressString = "D0.184746157.0";

        /// <summary>
        ///  Diagnosis number D0.302383344.0
        /// </summary>
        public const string D0_302383344_0_AddressString = "D0.302383344.0";

        /// <summary>
        ///  Diagnosis number D0.302383344.1
        /// </summary>
        public const string D0_302383344_1_AddressString = "D0.302383344.1";

        /// <summary>
        ///  Diagnosis number D0.302383345.0
        /// </summary>
        public const string D0_302383345_0_AddressString = "D0.302383345.0";

        /// <summary>
        ///  Diagnosis number D0.302383345.1
        /// </summary>
        public const string D0_302383345_1_AddressString = "D0.302383345.1";

        /// <summary>
        ///  Diagnosis number D0.302383346.0
        /// </summary>
        public const string D0_302383346_0_AddressString = "D0.302383346.0";

        /// <summary>
        ///  Diagnosis number D0.302383346.1
        /// </summary>
        public const string D0_302383346_1_AddressString = "D0.302383346.1";

        /// <summary>
        ///  Diagnosis number D0.302383381.0
        /// </summary>
        public const string D0_302383381_0_AddressString = "D0.302383381.0";

        /// <summary>
        ///  Diagnosis number D0.302383381.1
        /// </summary>
        public const string D0_302383381_1_AddressString = "D0.302383381.1";

        /// <summary>
        ///  Diagnosis number D0.50397228.0
        /// </summary>
        public const string D0_50397228_0_AddressString = "D0.50397228.0";

        /// <summary>
        ///  Diagnosis number D0.50397229.0
        /// </summary>
        public const string D0_50397229_0_AddressString = "D0.50397229.0";

        /// <summary>
        ///  Diagnosis number D0.50397230.0
        /// </summary>
        public const string D0_50397230_0_AddressString = "D0.50397230.0";

        /// <summary>
        ///  Diagnosis number D0.50397231.0
        /// </summary>
        public const string D0_50397231_0_AddressString = "D0.50397231.0";

        /// <summary>
        ///  Diagnosis number D0.50462768.0
        /// </summary>
        public const string D0_50462768_0_AddressString = "D0.50462768.0";

        /// <summary>
        ///  Diagnosis number D0.50462769.0
        /// </summary>
        public const string D0_50462769_0_AddressString = "D0.50462769.0";

        /// <summary>
        ///  Diagnosis number D0.50462770.0
        /// </summary>
        public const string D0_50462770_0_AddressString = "D0.50462770.0";

        /// <summary>
        ///  Diagnosis number D0.50462771.0
        /// </summary>
        public const string D0_50462771_0_AddressString = "D0.50462771.0";

        /// <summary>
        ///  Diagnosis number D0.33619990.0
        /// </summary>
        public const string D0_33619990_0_AddressString = "D0.33619990.0";

        /// <summary>
        ///  Diagnosis number D0.33619991.0
        /// </summary>
        public const string D0_33619991_0_AddressString = "D0.33619991.0";

        /// <summary>
        ///  Diagnosis number D0.33619992.0
        /// </summary>
        public const string D0_33619992_0_AddressString = "D0.33619992.0";

        /// <summary>
        ///  Diagnosis number D0.33619993.0
        /// </summary>
        public const string D0_33619993_0_AddressString = "D0.33619993.0";

        /// <summary>
        ///  Diagnosis number D0.33619994.0
        /// </summary>
        public const string D0_33619994_0_AddressString = "D0.33619994.0";

        /// <summary>
        ///  Diagnosis number D0.33619995.0
        /// </summary>
        public const string D0_33619995_0_AddressString = "D0.33619995.0";

        /// <summary>
        ///  Diagnosis number D0.33619996.0
        /// </summary>
        public const string D0_33619996_0_AddressString = "D0.33619996.0";

        /// <summary>
        ///  Diagnosis number D0.33619997.0
        /// </summary>
        public const string D0_33619997_0_AddressString = "D0.33619997.0";

        /// <summary>
        ///  Diagnosis number D0.134480118.0
        /// </summary>
        public const string D0_134480118_0_AddressString = "D0.134480118.0";

        /// <summary>
        ///  Diagnosis number D0.134480119.0
        /// </summary>
        public const string D0_134480119_0_AddressString = "D0.134480119.0";

        /// <summary>
        ///  Diagnosis number D0.184746158.0
        /// </summary>
        public const string D0_184746158_0_AddressString = "D0.184746158.0";

        /// <summary>
        ///  Diagnosis number D0.184746159.0
        /// </summary>
        public const string D0_184746159_0_AddressString = "D0.184746159.0";

        /// <summary>
        ///  Diagnosis number D0.184746160.0
        /// </summary>
        public const string D0_184746160_0_AddressString = "D0.184746160.0";

        /// <summary>
        ///  Diagnosis number D0.184746161.0
        /// </summary>
        public const string D0_184746161_0_AddressString = "D0.184746161.0";

        /// <summary>
        ///  Diagnosis number D0.184746162.0
        /// </summary>
        public const string D0_184746162_0_AddressString = "D0.184746162.0";

        /// <summary>
        ///  Diagnosis number D0.184746163.0
        /// </summary>
        public const string D0_184746163_0_AddressString = "D0.184746163.0";

        /// <summary>
        ///  Diagnosis number D0.184746164.0
        /// </summary>
        public const string D0_184746164_0_AddressString = "D0.184746164.0";

        /// <summary>
        ///  Diagnosis number D0.285278434.0
        /// </summary>
        public const string D0_285278434_0_AddressString = "D0.285278434.0";

        /// <summary>
        ///  Diagnosis number D0.134217868.0
        /// </summary>
        public const string D0_134217868_0_AddressString = "D0.134217868.0";

        /// <summary>
        ///  Diagnosis number D0.134217971.0
        /// </summary>
        public const string D0_134217971_0_AddressString = "D0.134217971.0";

        /// <summary>
        ///  Diagnosis number D1.218235100.0
        /// </summary>
        public const string D1_218235100_0_AddressString = "D1.218235100.0";

        /// <summary>
        ///  Diagnosis number D1.218235097.0
        /// </summary>
        public const string D1_218235097_0_AddressString = "D1.218235097.0";

        /// <summary>
        ///  Diagnosis number D1.218235098.0
        /// </summary>
        public const string D1_218235098_0_AddressString = "D1.218235098.0";

        /// <summary>
        ///  Diagnosis number D1.218235099.0
        /// </summary>
        public const string D1_218235099_0_AddressString = "D1.218235099.0";

        /// <summary>
        ///  Diagnosis number D1.135004410.0
        /// </summary>
        public const string D1_135004410_0_AddressString = "D1.135004410.0";

        /// <summary>
        ///  Diagnosis number D1.100794455.0
        /// </summary>
        public const string D1_100794455_0_AddressString = "D1.100794455.0";

        /// <summary>
        ///  Diagnosis number D1.100794456.0
        /// </summary>
        public const string D1_100794456_0_AddressString = "D1.100794456.0";

        /// <summary>
        ///  Diagnosis number D1.100794457.0
        /// </summary>
        public const string D1_100794457_0_AddressString = "D1.100794457.0";

        /// <summary>
        ///  Diagnosis number D1.100794458.0
        /// </summary>
        public const string D1_100794458_0_AddressString = "D1.100794458.0";

        /// <summary>
        ///  Diagnosis number D1.201392336.0
        /// </summary>
        public const string D1_201392336_0_AddressString = "D1.201392336.0";

        /// <summary>
        ///  Diagnosis number D1.201392337.0
        /// </summary>
        public const string D1_201392337_0_AddressString = "D1.201392337.0";

        /// <summary>
        ///  Diagnosis number D1.201392338.0
        /// </summary>
        public const string D1_201392338_0_AddressString = "D1.201392338.0";

        /// <summary>
        ///  Diagnosis number D1.201392339.0
        /// </summary>
        public const string D1_201392339_0_AddressString = "D1.201392339.0";

        /// <summary>
        ///  Diagnosis number D1.201392340.0
        /// </summary>
        public const string D1_201392340_0_AddressString = "D1.201392340.0";

        /// <summary>
        ///  Diagnosis number D1.201392341.0
        /// </summary>
        public const string D1_201392341_0_AddressString = "D1.201392341.0";

        /// <summary>
        ///  Diagnosis number D1.84017211.0
        /// </summary>
        public const string D1_84017211_0_AddressString = "D1.84017211.0";

        /// <summary>
        ///  Diagnosis number D1.84017232.0
        /// </summary>
        public const string D1_84017232_0_AddressString = "D1.84017232.0";

        /// <summary>
        ///  Diagnosis number D1.100794459.0
        /// </summary>
        public const string D1_100794459_0_AddressString = "D1.100794459.0";

        /// <summary>
        ///  Diagnosis number D1.150995090.0
        /// </summary>
        public const string D1_150995090_0_AddressString = "D1.150995090.0";

        /// <summary>
        ///  Diagnosis number D1.117506162.0
        /// </summary>
        public const string D1_117506162_0_AddressString = "D1.117506162.0";

        /// <summary>
        ///  Diagnosis number D1.117506163.0
        /// </summary>
        public const string D1_117506163_0_AddressString = "D1.117506163.0";

        /// <summary>
        ///  Diagnosis number D1.117506164.0
        /// </summary>
        public const string D1_117506164_0_AddressString = "D1.117506164.0";

        /// <summary>
        ///  Diagnosis number D1.117506165.0
        /// </summary>
        public const string D1_117506165_0_AddressString = "D1.117506165.0";

        /// <summary>
        ///  Diagnosis number D1.117506166.0
        /// </summary>
        public const string D1_117506166_0_AddressString = "D1.117506166.0";

        /// <summary>
        ///  Diagnosis number D1.83951672.0
        /// </summary>
        public const string D1_83951672_0_AddressString = "D1.83951672.0";

        /// <summary>
        ///  Diagnosis number D1.83951673.0
        /// </summary>
        public const string D1_83951673_0_AddressString = "D1.83951673.0";

        /// <summary>
        ///  Diagnosis number D1.83951674.0
        /// </summary>
        public const string D1_83951674_0_AddressString = "D1.83951674.0";

        /// <summary>
        ///  Diagnosis number D1.16908300.0
        /// </summary>
        public const string D1_16908300_0_AddressString = "D1.16908300.0";

        /// <summary>
        ///  Diagnosis number D1.16908301.0
        /// </summary>
        public const string D1_16908301_0_AddressString = "D1.16908301.0";

        /// <summary>
        ///  Diagnosis number D1.16908302.0
        /// </summary>
        public const string D1_16908302_0_AddressString = "D1.16908302.0";

        /// <summary>
        ///  Diagnosis number D1.16908303.0
        /// </summary>
        public const string D1_16908303_0_AddressString = "D1.16908303.0";

        /// <summary>
        ///  Diagnosis number D1.16908304.0
        /// </summary>
        public const string D1_16908304_0_AddressString = "D1.16908304.0";

        /// <summary>
        ///  Diagnosis number D1.16908305.0
        /// </summary>
        public const string D1_16908305_0_AddressString = "D1.16908305.0";

        /// <summary>
        ///  Diagnosis number D1.16908306.0
        /// </summary>
        public const string D1_16908306_0_AddressString = "D1.16908306.0";

        /// <summary>
        ///  Diagnosis number D1.117637254.0
        /// </summary>
        public const string D1_117637254_0_AddressString = "D1.117637254.0";

        /// <summary>
        ///  Diagnosis number D1.100663544.0
        /// </summary>
        public const string D1_100663544_0_AddressString = "D1.100663544.0";

        /// <summary>
        ///  Diagnosis number D1.117506157.0
        /// </summary>
        public const string D1_117506157_0_AddressString = "D1.117506157.0";

        /// <summary>
        ///  Diagnosis number D1.117506158.0
        /// </summary>
        public const string D1_117506158_0_AddressString = "D1.117506158.0";

        /// <summary>
        ///  Diagnosis number D1.117506159.0
        /// </summary>
        public const string D1_117506159_0_AddressString = "D1.117506159.0";

        /// <summary>
        ///  Diagnosis number D1.117506160.0
        /// </summary>
        public const string D1_117506160_0_AddressString = "D1.117506160.0";

        /// <summary>
        ///  Diagnosis number D1.117506161.0
        /// </summary>
        public const string D1_117506161_0_AddressString = "D1.117506161.0";

        /// <summary>
        ///  Diagnosis number D1.117506167.0
        /// </summary>
        public const string D1_117506167_0_AddressString = "D1.117506167.0";

        /// <summary>
        ///  Diagnosis number D1.117506168.0
        /// </summary>
        public const string D1_117506168_0_AddressString = "D1.117506168.0";

        /// <summary>
        ///  Diagnosis number D1.117571705.0
        /// </summary>
        public const string D1_117571705_0_AddressString = "D1.117571705.0";

        /// <summary>
        ///  Diagnosis number D1.117571706.0
        /// </summary>
        public const string D1_117571706_0_AddressString = "D1.117571706.0";

        /// <summary>
        ///  Diagnosis number D1.117571707.0
        /// </summary>
        public const string D1_117571707_0_AddressString = "D1.117571707.0";

        /// <summary>
        ///  Diagnosis number D1.117571708.0
        /// </summary>
        public const string D1_117571708_0_AddressString = "D1.117571708.0";

        /// <summary>
        ///  Diagnosis number D1.117571709.0
        /// </summary>
        public const string D1_117571709_0_AddressString = "D1.117571709.0";

        /// <summary>
        ///  Diagnosis number D1.117571710.0
        /// </summary>
        public const string D1_117571710_0_AddressString = "D1.117571710.0";

        /// <summary>
        ///  Diagnosis number D1.117571711.0
        /// </summary>
        public const string D1_117571711_0_AddressString = "D1.117571711.0";

        /// <summary>
        ///  Diagnosis number D1.117571712.0
        /// </summary>
        public const string D1_117571712_0_AddressString = "D1.117571712.0";

        /// <summary>
        ///  Diagnosis number D1.117571713.0
        /// </summary>
        public const string D1_117571713_0_AddressString = "D1.117571713.0";

        /// <summary>
        ///  Diagnosis number D1.117571714.0
        /// </summary>
        public const string D1_117571714_0_AddressString = "D1.117571714.0";

        /// <summary>
        ///  Diagnosis number D1.117571715.0
        /// </summary>
        public const string D1_117571715_0_AddressString = "D1.117571715.0";

        /// <summary>
        ///  Diagnosis number D1.117571716.0
        /// </summary>
        public const string D1_117571716_0_AddressString = "D1.117571716.0";

        /// <summary>
        ///  Diagnosis number D1.117571717.0
        /// </summary>
        public const string D1_117571717_0_AddressString = "D1.117571717.0";

        /// <summary>
        ///  Diagnosis number D1.100663377.0
        /// </summary>
        public const string D1_100663377_0_AddressString = "D1.100663377.0";

        /// <summary>
        ///  Diagnosis number D1.100663378.0
        /// </summary>
        public const string D1_100663378_0_AddressString = "D1.100663378.0";

        /// <summary>
        ///  Diagnosis number D1.117637255.0
        /// </summary>
        public const string D1_117637255_0_AddressString = "D1.117637255.0";

        /// <summary>
        ///  Diagnosis number D1.100794454.0
        /// </summary>
        public const string D1_100794454_0_AddressString = "D1.100794454.0";

        /// <summary>
        ///  Diagnosis number D1.84017212.0
        /// </summary>
        public const string D1_84017212_0_AddressString = "D1.84017212.0";

        /// <summary>
        ///  Diagnosis number D1.84017213.0
        /// </summary>
        public const string D1_84017213_0_AddressString = "D1.84017213.0";

        /// <summary>
        ///  Diagnosis number D1.84017214.0
        /// </summary>
        public const string D1_84017214_0_AddressString = "D1.84017214.0";

        /// <summary>
        ///  Diagnosis number D1.84017216.0
        /// </summary>
        public const string D1_84017216_0_AddressString = "D1.84017216.0";

        /// <summary>
        ///  Diagnosis number D1.84017217.0
        /// </summary>
        public const string D1_84017217_0_AddressString = "D1.84017217.0";

        /// <summary>
        ///  Diagnosis number D1.84017218.0
        /// </summary>
        public const string D1_84017218_0_AddressString = "D1.84017218.0";

        /// <summary>
        ///  Diagnosis number D1.84017219.0
        /// </summary>
        public const string D1_84017219_0_AddressString = "D1.84017219.0";

        /// <summary>
        ///  Diagnosis number D1.84017220.0
        /// </summary>
        public const string D1_84017220_0_AddressString = "D1.84017220.0";

        /// <summary>
        ///  Diagnosis number D1.84017221.0
        /// </summary>
        public const string D1_84017221_0_AddressString = "D1.84017221.0";

        /// <summary>
        ///  Diagnosis number D1.84017430.0
        /// </summary>
        public const string D1_84017430_0_AddressString = "D1.84017430.0";

        /// <summary>
        ///  Diagnosis number D1.47.0
        /// </summary>
        public const string D1_47_0_AddressString = "D1.47.0";

        /// <summary>
        ///  Diagnosis number D1.16842762.0
        /// </summary>
        public const string D1_16842762_0_AddressString = "D1.16842762.0";

        /// <summary>
        ///  Diagnosis number D1.167837852.0
        /// </summary>
        public const string D1_167837852_0_AddressString = "D1.167837852.0";

        /// <summary>
        ///  Diagnosis number D1.100663366.0
        /// </summary>
        public const string D1_100663366_0_AddressString = "D1.100663366.0";

        /// <summary>
        ///  Diagnosis number D1.100663379.0
        /// </summary>
        public const string D1_100663379_0_AddressString = "D1.100663379.0";

        /// <summary>
        ///  Diagnosis number D1.151126167.0
        /// </summary>
        public const string D1_151126167_0_AddressString = "D1.151126167.0";

        /// <summary>
        ///  Diagnosis number D1.151126168.0
        /// </summary>
        public const string D1_151126168_0_AddressString = "D1.151126168.0";

        /// <summary>
        ///  Diagnosis number D1.150995091.0
        /// </summary>
        public const string D1_150995091_0_AddressString = "D1.150995091.0";

        /// <summary>
        ///  Diagnosis number D1.117768330.0
        /// </summary>
        public const string D1_117768330_0_AddressString = "D1.117768330.0";

        /// <summary>
        ///  Diagnosis number D1.100794641.0
        /// </summary>
        public const string D1_100794641_0_AddressString = "D1.100794641.0";

        /// <summary>
        ///  Diagnosis number D1.100794642.0
        /// </summary>
        public const string D1_100794642_0_AddressString = "D1.100794642.0";

        /// <summary>
        ///  Diagnosis number D1.100794643.0
        /// </summary>
        public const string D1_100794643_0_AddressString = "D1.100794643.0";

        /// <summary>
        ///  Diagnosis number D1.151060628.0
        /// </summary>
        public const string D1_151060628_0_AddressString = "D1.151060628.0";

        /// <summary>
        ///  Diagnosis number D1.151060629.0
        /// </summary>
        public const string D1_151060629_0_AddressString = "D1.151060629.0";

        /// <summary>
        ///  Diagnosis number D1.151060630.0
        /// </summary>
        public const string D1_151060630_0_AddressString = "D1.151060630.0";

        /// <summary>
        ///  Diagnosis number D1.84017223.0
        /// </summary>
        public const string D1_84017223_0_AddressString = "D1.84017223.0";

        /// <summary>
        ///  Diagnosis number D1.84017224.0
        /// </summary>
        public const string D1_84017224_0_AddressString = "D1.84017224.0";

        /// <summary>
        ///  Diagnosis number D1.84017225.0
        /// </summary>
        public const string D1_84017225_0_AddressString = "D1.84017225.0";

        /// <summary>
        ///  Diagnosis number D1.84017226.0
        /// </summary>
        public const string D1_84017226_0_AddressString = "D1.84017226.0";

        /// <summary>
        ///  Diagnosis number D1.84017227.0
        /// </summary>
        public const string D1_84017227_0_AddressString = "D1.84017227.0";

        /// <summary>
        ///  Diagnosis number D1.84017228.0
        /// </summary>
        public const string D1_84017228_0_AddressString = "D1.84017228.0";

        /// <summary>
        ///  Diagnosis number D1.84017229.0
        /// </summary>
        public const string D1_84017229_0_AddressString = "D1.84017229.0";

        /// <summary>
        ///  Diagnosis number D1.84017230.0
        /// </summary>
        public const string D1_84017230_0_AddressString = "D1.84017230.0";

        /// <summary>
        ///  Diagnosis number D1.84017231.0
        /// </summary>
        public const string D1_84017231_0_AddressString = "D1.84017231.0";

        /// <summary>
        ///  Diagnosis number D1.50528308.0
        /// </summary>
        public const string D1_50528308_0_AddressString = "D1.50528308.0";

        /// <summary>
        ///  Diagnosis number D1.50528309.0
        /// </summary>
        public const string D1_50528309_0_AddressString = "D1.50528309.0";

        /// <summary>
        ///  Diagnosis number D1.50528310.0
        /// </summary>
        public const string D1_50528310_0_AddressString = "D1.50528310.0";

        /// <summary>
        ///  Diagnosis number D1.50528311.0
        /// </summary>
        public const string D1_50528311_0_AddressString = "D1.50528311.0";

        /// <summary>
        ///  Diagnosis number D1.184615075.0
        /// </summary>
        public const string D1_184615075_0_AddressString = "D1.184615075.0";

        /// <summary>
        ///  Diagnosis number D1.84017215.0
        /// </summary>
        public const string D1_84017215_0_AddressString = "D1.84017215.0";

        /// <summary>
        ///  Diagnosis number D1.84017397.0
        /// </summary>
        public const string D1_84017397_0_AddressString = "D1.84017397.0";

        /// <summary>
        ///  Diagnosis number D1.117702792.0
        /// </summary>
        public const string D1_117702792_0_AddressString = "D1.117702792.0";

        /// <summary>
        ///  Diagnosis number D1.117702793.0
        /// </summary>
        public const string D1_117702793_0_AddressString = "D1.117702793.0";

        /// <summary>
        ///  Diagnosis number D0.33685790.0
        /// </summary>
        public const string D0_33685790_0_AddressString = "D0.33685790.0";

        /// <summary>
        ///  Diagnosis number D0.33685791.0
        /// </summary>
        public const string D0_33685791_0_AddressString = "D0.33685791.0";

        /// <summary>
        ///  Diagnosis number D0.184942877.0
        /// </summary>
        public const string D0_184942877_0_AddressString = "D0.184942877.0";

        /// <summary>
        ///  Diagnosis number D0.100991266.0
        /// </summary>
        public const string D0_100991266_0_AddressString = "D0.100991266.0";

        /// <summary>
        ///  Diagnosis number D0.100991267.0
        /// </summary>
        public const string D0_100991267_0_AddressString = "D0.100991267.0";

        /// <summary>
        ///  Diagnosis number D0.134414477.0
        /// </summary>
        public const string D0_134414477_0_AddressString = "D0.134414477.0";

        /// <summary>
        ///  Diagnosis number D0.134807697.0
        /// </summary>
        public const string D0_134807697_0_AddressString = "D0.134807697.0";

        /// <summary>
        ///  Diagnosis number D1.84017431.0
        /// </summary>
        public const string D1_84017431_0_AddressString = "D1.84017431.0";

        /// <summary>
        ///  Diagnosis number D1.84017432.0
        /// </summary>
        public const string D1_84017432_0_AddressString = "D1.84017432.0";

        /// <summary>
        ///  Diagnosis number D1.134807696.0
        /// </summary>
        public const string D1_134807696_0_AddressString = "D1.134807696.0";

        /// <summary>
        ///  Diagnosis number D1.134807846.0
        /// </summary>
        public const string D1_134807846_0_AddressString = "D1.134807846.0";

        /// <summary>
        ///  Diagnosis number D1.134807840.0
        /// </summary>
        public const string D1_134807840_0_AddressString = "D1.134807840.0";

        /// <summary>
        ///  Diagnosis number D1.134807841.0
        /// </summary>
        public const string D1_134807841_0_AddressString = "D1.134807841.0";

        /// <summary>
        ///  Diagnosis number D1.135004432.0
        /// </summary>
        public const string D1_135004432_0_AddressString = "D1.135004432.0";

        /// <summary>
        ///  Diagnosis number D0.302186731.0
        /// </summary>
        public static DiagnosisAddress D0_302186731_0 { get => new DiagnosisAddress(0, 302186731, 0);}


        /// <summary>
        ///  Diagnosis number D0.302186731.1
        /// </summary>
        public static DiagnosisAddress D0_302186731_1 { get => new DiagnosisAddress(0, 302186731, 1);}


        /// <summary>
        ///  Diagnosis number D0.302186731.2
        /// </summary>
        public static DiagnosisAddress D0_302186731_2 { get => new DiagnosisAddress(0, 302186731, 2);}


        /// <summary>
        ///  Diagnosis number D0.184877256.0
        /// </summary>
        public static DiagnosisAddress D0_184877256_0 { get => new DiagnosisAddress(0, 184877256, 0);}


        /// <summary>
        ///  Diagnosis number D0.285278432.0
        /// </summary>
        public static DiagnosisAddress D0_285278432_0 { get => new DiagnosisAddress(0, 285278432, 0);}


        /// <summary>
        ///  Diagnosis number D0.285278433.0
        /// </summary>
        public static DiagnosisAddress D0_285278433_0 { get => new DiagnosisAddress(0, 285278433, 0);}


        /// <summary>
        ///  Diagnosis number D0.184615071.0
        /// </summary>
        public static DiagnosisAddress D0_184615071_0 { get => new DiagnosisAddress(0, 184615071, 0);}


        /// <summary>
        ///  Diagnosis number D0.184615072.0
        /// </summary>
        public static DiagnosisAddress D0_184615072_0 { get => new DiagnosisAddress(0, 184615072, 0);}


        /// <summary>
        ///  Diagnosis number D0.268501213.0
        /// </summary>
        public static DiagnosisAddress D0_268501213_0 { get => new DiagnosisAddress(0, 268501213, 0);}


        /// <summary>
        ///  Diagnosis number D0.268501214.0
        /// </summary>
        public static DiagnosisAddress D0_268501214_0 { get => new DiagnosisAddress(0, 268501214, 0);}


        /// <summary>
        ///  Diagnosis number D0.268501215.0
        /// </summary>
        public static DiagnosisAddress D0_268501215_0 { get => new DiagnosisAddress(0, 268501215, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680612.0
        /// </summary>
        public static DiagnosisAddress D0_184680612_0 { get => new DiagnosisAddress(0, 184680612, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680613.0
        /// </summary>
        public static DiagnosisAddress D0_184680613_0 { get => new DiagnosisAddress(0, 184680613, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680614.0
        /// </summary>
        public static DiagnosisAddress D0_184680614_0 { get => new DiagnosisAddress(0, 184680614, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680615.0
        /// </summary>
        public static DiagnosisAddress D0_184680615_0 { get => new DiagnosisAddress(0, 184680615, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680616.0
        /// </summary>
        public static DiagnosisAddress D0_184680616_0 { get => new DiagnosisAddress(0, 184680616, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680617.0
        /// </summary>
        public static DiagnosisAddress D0_184680617_0 { get => new DiagnosisAddress(0, 184680617, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680618.0
        /// </summary>
        public static DiagnosisAddress D0_184680618_0 { get => new DiagnosisAddress(0, 184680618, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680619.0
        /// </summary>
        public static DiagnosisAddress D0_184680619_0 { get => new DiagnosisAddress(0, 184680619, 0);}


        /// <summary>
        ///  Diagnosis number D0.184680620.0
        /// </summary>
        public static DiagnosisAddress D0_184680620_0 { get => new DiagnosisAddress(0, 184680620, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685534.0
        /// </summary>
        public static DiagnosisAddress D0_33685534_0 { get => new DiagnosisAddress(0, 33685534, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685535.0
        /// </summary>
        public static DiagnosisAddress D0_33685535_0 { get => new DiagnosisAddress(0, 33685535, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685536.0
        /// </summary>
        public static DiagnosisAddress D0_33685536_0 { get => new DiagnosisAddress(0, 33685536, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685537.0
        /// </summary>
        public static DiagnosisAddress D0_33685537_0 { get => new DiagnosisAddress(0, 33685537, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685538.0
        /// </summary>
        public static DiagnosisAddress D0_33685538_0 { get => new DiagnosisAddress(0, 33685538, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685539.0
        /// </summary>
        public static DiagnosisAddress D0_33685539_0 { get => new DiagnosisAddress(0, 33685539, 0);}


        /// <summary>
        ///  Diagnosis number D0.184615073.0
        /// </summary>
        public static DiagnosisAddress D0_184615073_0 { get => new DiagnosisAddress(0, 184615073, 0);}


        /// <summary>
        ///  Diagnosis number D0.184615074.0
        /// </summary>
        public static DiagnosisAddress D0_184615074_0 { get => new DiagnosisAddress(0, 184615074, 0);}


        /// <summary>
        ///  Diagnosis number D0.218169558.0
        /// </summary>
        public static DiagnosisAddress D0_218169558_0 { get => new DiagnosisAddress(0, 218169558, 0);}


        /// <summary>
        ///  Diagnosis number D0.218169558.1
        /// </summary>
        public static DiagnosisAddress D0_218169558_1 { get => new DiagnosisAddress(0, 218169558, 1);}


        /// <summary>
        ///  Diagnosis number D0.218169559.0
        /// </summary>
        public static DiagnosisAddress D0_218169559_0 { get => new DiagnosisAddress(0, 218169559, 0);}


        /// <summary>
        ///  Diagnosis number D0.218169560.0
        /// </summary>
        public static DiagnosisAddress D0_218169560_0 { get => new DiagnosisAddress(0, 218169560, 0);}


        /// <summary>
        ///  Diagnosis number D0.100663380.0
        /// </summary>
        public static DiagnosisAddress D0_100663380_0 { get => new DiagnosisAddress(0, 100663380, 0);}


        /// <summary>
        ///  Diagnosis number D0.134480014.0
        /// </summary>
        public static DiagnosisAddress D0_134480014_0 { get => new DiagnosisAddress(0, 134480014, 0);}


        /// <summary>
        ///  Diagnosis number D0.134480015.0
        /// </summary>
        public static DiagnosisAddress D0_134480015_0 { get => new DiagnosisAddress(0, 134480015, 0);}


        /// <summary>
        ///  Diagnosis number D0.134480153.0
        /// </summary>
        public static DiagnosisAddress D0_134480153_0 { get => new DiagnosisAddress(0, 134480153, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877247.0
        /// </summary>
        public static DiagnosisAddress D0_184877247_0 { get => new DiagnosisAddress(0, 184877247, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877248.0
        /// </summary>
        public static DiagnosisAddress D0_184877248_0 { get => new DiagnosisAddress(0, 184877248, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877249.0
        /// </summary>
        public static DiagnosisAddress D0_184877249_0 { get => new DiagnosisAddress(0, 184877249, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877250.0
        /// </summary>
        public static DiagnosisAddress D0_184877250_0 { get => new DiagnosisAddress(0, 184877250, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877251.0
        /// </summary>
        public static DiagnosisAddress D0_184877251_0 { get => new DiagnosisAddress(0, 184877251, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877252.0
        /// </summary>
        public static DiagnosisAddress D0_184877252_0 { get => new DiagnosisAddress(0, 184877252, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877253.0
        /// </summary>
        public static DiagnosisAddress D0_184877253_0 { get => new DiagnosisAddress(0, 184877253, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877254.0
        /// </summary>
        public static DiagnosisAddress D0_184877254_0 { get => new DiagnosisAddress(0, 184877254, 0);}


        /// <summary>
        ///  Diagnosis number D0.302055652.0
        /// </summary>
        public static DiagnosisAddress D0_302055652_0 { get => new DiagnosisAddress(0, 302055652, 0);}


        /// <summary>
        ///  Diagnosis number D0.302055653.0
        /// </summary>
        public static DiagnosisAddress D0_302055653_0 { get => new DiagnosisAddress(0, 302055653, 0);}


        /// <summary>
        ///  Diagnosis number D0.301989980.0
        /// </summary>
        public static DiagnosisAddress D0_301989980_0 { get => new DiagnosisAddress(0, 301989980, 0);}


        /// <summary>
        ///  Diagnosis number D0.301989980.1
        /// </summary>
        public static DiagnosisAddress D0_301989980_1 { get => new DiagnosisAddress(0, 301989980, 1);}


        /// <summary>
        ///  Diagnosis number D0.301989981.0
        /// </summary>
        public static DiagnosisAddress D0_301989981_0 { get => new DiagnosisAddress(0, 301989981, 0);}


        /// <summary>
        ///  Diagnosis number D0.301989981.1
        /// </summary>
        public static DiagnosisAddress D0_301989981_1 { get => new DiagnosisAddress(0, 301989981, 1);}


        /// <summary>
        ///  Diagnosis number D0.301989982.0
        /// </summary>
        public static DiagnosisAddress D0_301989982_0 { get => new DiagnosisAddress(0, 301989982, 0);}


        /// <summary>
        ///  Diagnosis number D0.301989982.1
        /// </summary>
        public static DiagnosisAddress D0_301989982_1 { get => new DiagnosisAddress(0, 301989982, 1);}


        /// <summary>
        ///  Diagnosis number D0.301989983.0
        /// </summary>
        public static DiagnosisAddress D0_301989983_0 { get => new DiagnosisAddress(0, 301989983, 0);}


        /// <summary>
        ///  Diagnosis number D0.301989983.1
        /// </summary>
        public static DiagnosisAddress D0_301989983_1 { get => new DiagnosisAddress(0, 301989983, 1);}


        /// <summary>
        ///  Diagnosis number D0.301989984.0
        /// </summary>
        public static DiagnosisAddress D0_301989984_0 { get => new DiagnosisAddress(0, 301989984, 0);}


        /// <summary>
        ///  Diagnosis number D0.301989984.1
        /// </summary>
        public static DiagnosisAddress D0_301989984_1 { get => new DiagnosisAddress(0, 301989984, 1);}


        /// <summary>
        ///  Diagnosis number D0.301990115.0
        /// </summary>
        public static DiagnosisAddress D0_301990115_0 { get => new DiagnosisAddress(0, 301990115, 0);}


        /// <summary>
        ///  Diagnosis number D0.301990115.1
        /// </summary>
        public static DiagnosisAddress D0_301990115_1 { get => new DiagnosisAddress(0, 301990115, 1);}


        /// <summary>
        ///  Diagnosis number D0.33816618.0
        /// </summary>
        public static DiagnosisAddress D0_33816618_0 { get => new DiagnosisAddress(0, 33816618, 0);}


        /// <summary>
        ///  Diagnosis number D0.33816618.1
        /// </summary>
        public static DiagnosisAddress D0_33816618_1 { get => new DiagnosisAddress(0, 33816618, 1);}


        /// <summary>
        ///  Diagnosis number D0.33816619.0
        /// </summary>
        public static DiagnosisAddress D0_33816619_0 { get => new DiagnosisAddress(0, 33816619, 0);}


        /// <summary>
        ///  Diagnosis number D0.33816619.1
        /// </summary>
        public static DiagnosisAddress D0_33816619_1 { get => new DiagnosisAddress(0, 33816619, 1);}


        /// <summary>
        ///  Diagnosis number D0.167837851.0
        /// </summary>
        public static DiagnosisAddress D0_167837851_0 { get => new DiagnosisAddress(0, 167837851, 0);}


        /// <summary>
        ///  Diagnosis number D0.167837853.0
        /// </summary>
        public static DiagnosisAddress D0_167837853_0 { get => new DiagnosisAddress(0, 167837853, 0);}


        /// <summary>
        ///  Diagnosis number D0.167837854.0
        /// </summary>
        public static DiagnosisAddress D0_167837854_0 { get => new DiagnosisAddress(0, 167837854, 0);}


        /// <summary>
        ///  Diagnosis number D0.167837895.0
        /// </summary>
        public static DiagnosisAddress D0_167837895_0 { get => new DiagnosisAddress(0, 167837895, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811701.0
        /// </summary>
        public static DiagnosisAddress D0_184811701_0 { get => new DiagnosisAddress(0, 184811701, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811702.0
        /// </summary>
        public static DiagnosisAddress D0_184811702_0 { get => new DiagnosisAddress(0, 184811702, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811703.0
        /// </summary>
        public static DiagnosisAddress D0_184811703_0 { get => new DiagnosisAddress(0, 184811703, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811704.0
        /// </summary>
        public static DiagnosisAddress D0_184811704_0 { get => new DiagnosisAddress(0, 184811704, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811705.0
        /// </summary>
        public static DiagnosisAddress D0_184811705_0 { get => new DiagnosisAddress(0, 184811705, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811706.0
        /// </summary>
        public static DiagnosisAddress D0_184811706_0 { get => new DiagnosisAddress(0, 184811706, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811707.0
        /// </summary>
        public static DiagnosisAddress D0_184811707_0 { get => new DiagnosisAddress(0, 184811707, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811708.0
        /// </summary>
        public static DiagnosisAddress D0_184811708_0 { get => new DiagnosisAddress(0, 184811708, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811709.0
        /// </summary>
        public static DiagnosisAddress D0_184811709_0 { get => new DiagnosisAddress(0, 184811709, 0);}


        /// <summary>
        ///  Diagnosis number D0.184811710.0
        /// </summary>
        public static DiagnosisAddress D0_184811710_0 { get => new DiagnosisAddress(0, 184811710, 0);}


        /// <summary>
        ///  Diagnosis number D0.134217867.0
        /// </summary>
        public static DiagnosisAddress D0_134217867_0 { get => new DiagnosisAddress(0, 134217867, 0);}


        /// <summary>
        ///  Diagnosis number D0.185073870.0
        /// </summary>
        public static DiagnosisAddress D0_185073870_0 { get => new DiagnosisAddress(0, 185073870, 0);}


        /// <summary>
        ///  Diagnosis number D0.185073871.0
        /// </summary>
        public static DiagnosisAddress D0_185073871_0 { get => new DiagnosisAddress(0, 185073871, 0);}


        /// <summary>
        ///  Diagnosis number D0.302121190.0
        /// </summary>
        public static DiagnosisAddress D0_302121190_0 { get => new DiagnosisAddress(0, 302121190, 0);}


        /// <summary>
        ///  Diagnosis number D0.302121191.0
        /// </summary>
        public static DiagnosisAddress D0_302121191_0 { get => new DiagnosisAddress(0, 302121191, 0);}


        /// <summary>
        ///  Diagnosis number D0.302121192.0
        /// </summary>
        public static DiagnosisAddress D0_302121192_0 { get => new DiagnosisAddress(0, 302121192, 0);}


        /// <summary>
        ///  Diagnosis number D0.302121193.0
        /// </summary>
        public static DiagnosisAddress D0_302121193_0 { get => new DiagnosisAddress(0, 302121193, 0);}


        /// <summary>
        ///  Diagnosis number D0.302121194.0
        /// </summary>
        public static DiagnosisAddress D0_302121194_0 { get => new DiagnosisAddress(0, 302121194, 0);}


        /// <summary>
        ///  Diagnosis number D0.302121236.0
        /// </summary>
        public static DiagnosisAddress D0_302121236_0 { get => new DiagnosisAddress(0, 302121236, 0);}


        /// <summary>
        ///  Diagnosis number D0.185008332.0
        /// </summary>
        public static DiagnosisAddress D0_185008332_0 { get => new DiagnosisAddress(0, 185008332, 0);}


        /// <summary>
        ///  Diagnosis number D0.185008333.0
        /// </summary>
        public static DiagnosisAddress D0_185008333_0 { get => new DiagnosisAddress(0, 185008333, 0);}


        /// <summary>
        ///  Diagnosis number D0.185008399.0
        /// </summary>
        public static DiagnosisAddress D0_185008399_0 { get => new DiagnosisAddress(0, 185008399, 0);}


        /// <summary>
        ///  Diagnosis number D0.100663381.0
        /// </summary>
        public static DiagnosisAddress D0_100663381_0 { get => new DiagnosisAddress(0, 100663381, 0);}


        /// <summary>
        ///  Diagnosis number D0.167837849.0
        /// </summary>
        public static DiagnosisAddress D0_167837849_0 { get => new DiagnosisAddress(0, 167837849, 0);}


        /// <summary>
        ///  Diagnosis number D0.167837850.0
        /// </summary>
        public static DiagnosisAddress D0_167837850_0 { get => new DiagnosisAddress(0, 167837850, 0);}


        /// <summary>
        ///  Diagnosis number D0.167837945.0
        /// </summary>
        public static DiagnosisAddress D0_167837945_0 { get => new DiagnosisAddress(0, 167837945, 0);}


        /// <summary>
        ///  Diagnosis number D0.184615156.0
        /// </summary>
        public static DiagnosisAddress D0_184615156_0 { get => new DiagnosisAddress(0, 184615156, 0);}


        /// <summary>
        ///  Diagnosis number D0.184942795.0
        /// </summary>
        public static DiagnosisAddress D0_184942795_0 { get => new DiagnosisAddress(0, 184942795, 0);}


        /// <summary>
        ///  Diagnosis number D0.302252268.0
        /// </summary>
        public static DiagnosisAddress D0_302252268_0 { get => new DiagnosisAddress(0, 302252268, 0);}


        /// <summary>
        ///  Diagnosis number D0.302252269.0
        /// </summary>
        public static DiagnosisAddress D0_302252269_0 { get => new DiagnosisAddress(0, 302252269, 0);}


        /// <summary>
        ///  Diagnosis number D0.302252270.0
        /// </summary>
        public static DiagnosisAddress D0_302252270_0 { get => new DiagnosisAddress(0, 302252270, 0);}


        /// <summary>
        ///  Diagnosis number D0.33751076.0
        /// </summary>
        public static DiagnosisAddress D0_33751076_0 { get => new DiagnosisAddress(0, 33751076, 0);}


        /// <summary>
        ///  Diagnosis number D0.33751077.0
        /// </summary>
        public static DiagnosisAddress D0_33751077_0 { get => new DiagnosisAddress(0, 33751077, 0);}


        /// <summary>
        ///  Diagnosis number D0.33751078.0
        /// </summary>
        public static DiagnosisAddress D0_33751078_0 { get => new DiagnosisAddress(0, 33751078, 0);}


        /// <summary>
        ///  Diagnosis number D0.33751079.0
        /// </summary>
        public static DiagnosisAddress D0_33751079_0 { get => new DiagnosisAddress(0, 33751079, 0);}


        /// <summary>
        ///  Diagnosis number D0.33751080.0
        /// </summary>
        public static DiagnosisAddress D0_33751080_0 { get => new DiagnosisAddress(0, 33751080, 0);}


        /// <summary>
        ///  Diagnosis number D0.33751081.0
        /// </summary>
        public static DiagnosisAddress D0_33751081_0 { get => new DiagnosisAddress(0, 33751081, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991073.0
        /// </summary>
        public static DiagnosisAddress D0_100991073_0 { get => new DiagnosisAddress(0, 100991073, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991074.0
        /// </summary>
        public static DiagnosisAddress D0_100991074_0 { get => new DiagnosisAddress(0, 100991074, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991075.0
        /// </summary>
        public static DiagnosisAddress D0_100991075_0 { get => new DiagnosisAddress(0, 100991075, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991076.0
        /// </summary>
        public static DiagnosisAddress D0_100991076_0 { get => new DiagnosisAddress(0, 100991076, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991077.0
        /// </summary>
        public static DiagnosisAddress D0_100991077_0 { get => new DiagnosisAddress(0, 100991077, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991078.0
        /// </summary>
        public static DiagnosisAddress D0_100991078_0 { get => new DiagnosisAddress(0, 100991078, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991079.0
        /// </summary>
        public static DiagnosisAddress D0_100991079_0 { get => new DiagnosisAddress(0, 100991079, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991080.0
        /// </summary>
        public static DiagnosisAddress D0_100991080_0 { get => new DiagnosisAddress(0, 100991080, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991081.0
        /// </summary>
        public static DiagnosisAddress D0_100991081_0 { get => new DiagnosisAddress(0, 100991081, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991082.0
        /// </summary>
        public static DiagnosisAddress D0_100991082_0 { get => new DiagnosisAddress(0, 100991082, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991083.0
        /// </summary>
        public static DiagnosisAddress D0_100991083_0 { get => new DiagnosisAddress(0, 100991083, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991084.0
        /// </summary>
        public static DiagnosisAddress D0_100991084_0 { get => new DiagnosisAddress(0, 100991084, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877257.0
        /// </summary>
        public static DiagnosisAddress D0_184877257_0 { get => new DiagnosisAddress(0, 184877257, 0);}


        /// <summary>
        ///  Diagnosis number D0.184877258.0
        /// </summary>
        public static DiagnosisAddress D0_184877258_0 { get => new DiagnosisAddress(0, 184877258, 0);}


        /// <summary>
        ///  Diagnosis number D0.16973843.0
        /// </summary>
        public static DiagnosisAddress D0_16973843_0 { get => new DiagnosisAddress(0, 16973843, 0);}


        /// <summary>
        ///  Diagnosis number D0.16973844.0
        /// </summary>
        public static DiagnosisAddress D0_16973844_0 { get => new DiagnosisAddress(0, 16973844, 0);}


        /// <summary>
        ///  Diagnosis number D0.16973845.0
        /// </summary>
        public static DiagnosisAddress D0_16973845_0 { get => new DiagnosisAddress(0, 16973845, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746157.0
        /// </summary>
        public static DiagnosisAddress D0_184746157_0 { get => new DiagnosisAddress(0, 184746157, 0);}


        /// <summary>
        ///  Diagnosis number D0.302383344.0
        /// </summary>
        public static DiagnosisAddress D0_302383344_0 { get => new DiagnosisAddress(0, 302383344, 0);}


        /// <summary>
        ///  Diagnosis number D0.302383344.1
        /// </summary>
        public static DiagnosisAddress D0_302383344_1 { get => new DiagnosisAddress(0, 302383344, 1);}


        /// <summary>
        ///  Diagnosis number D0.302383345.0
        /// </summary>
        public static DiagnosisAddress D0_302383345_0 { get => new DiagnosisAddress(0, 302383345, 0);}


        /// <summary>
        ///  Diagnosis number D0.302383345.1
        /// </summary>
        public static DiagnosisAddress D0_302383345_1 { get => new DiagnosisAddress(0, 302383345, 1);}


        /// <summary>
        ///  Diagnosis number D0.302383346.0
        /// </summary>
        public static DiagnosisAddress D0_302383346_0 { get => new DiagnosisAddress(0, 302383346, 0);}


        /// <summary>
        ///  Diagnosis number D0.302383346.1
        /// </summary>
        public static DiagnosisAddress D0_302383346_1 { get => new DiagnosisAddress(0, 302383346, 1);}


        /// <summary>
        ///  Diagnosis number D0.302383381.0
        /// </summary>
        public static DiagnosisAddress D0_302383381_0 { get => new DiagnosisAddress(0, 302383381, 0);}


        /// <summary>
        ///  Diagnosis number D0.302383381.1
        /// </summary>
        public static DiagnosisAddress D0_302383381_1 { get => new DiagnosisAddress(0, 302383381, 1);}


        /// <summary>
        ///  Diagnosis number D0.50397228.0
        /// </summary>
        public static DiagnosisAddress D0_50397228_0 { get => new DiagnosisAddress(0, 50397228, 0);}


        /// <summary>
        ///  Diagnosis number D0.50397229.0
        /// </summary>
        public static DiagnosisAddress D0_50397229_0 { get => new DiagnosisAddress(0, 50397229, 0);}


        /// <summary>
        ///  Diagnosis number D0.50397230.0
        /// </summary>
        public static DiagnosisAddress D0_50397230_0 { get => new DiagnosisAddress(0, 50397230, 0);}


        /// <summary>
        ///  Diagnosis number D0.50397231.0
        /// </summary>
        public static DiagnosisAddress D0_50397231_0 { get => new DiagnosisAddress(0, 50397231, 0);}


        /// <summary>
        ///  Diagnosis number D0.50462768.0
        /// </summary>
        public static DiagnosisAddress D0_50462768_0 { get => new DiagnosisAddress(0, 50462768, 0);}


        /// <summary>
        ///  Diagnosis number D0.50462769.0
        /// </summary>
        public static DiagnosisAddress D0_50462769_0 { get => new DiagnosisAddress(0, 50462769, 0);}


        /// <summary>
        ///  Diagnosis number D0.50462770.0
        /// </summary>
        public static DiagnosisAddress D0_50462770_0 { get => new DiagnosisAddress(0, 50462770, 0);}


        /// <summary>
        ///  Diagnosis number D0.50462771.0
        /// </summary>
        public static DiagnosisAddress D0_50462771_0 { get => new DiagnosisAddress(0, 50462771, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619990.0
        /// </summary>
        public static DiagnosisAddress D0_33619990_0 { get => new DiagnosisAddress(0, 33619990, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619991.0
        /// </summary>
        public static DiagnosisAddress D0_33619991_0 { get => new DiagnosisAddress(0, 33619991, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619992.0
        /// </summary>
        public static DiagnosisAddress D0_33619992_0 { get => new DiagnosisAddress(0, 33619992, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619993.0
        /// </summary>
        public static DiagnosisAddress D0_33619993_0 { get => new DiagnosisAddress(0, 33619993, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619994.0
        /// </summary>
        public static DiagnosisAddress D0_33619994_0 { get => new DiagnosisAddress(0, 33619994, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619995.0
        /// </summary>
        public static DiagnosisAddress D0_33619995_0 { get => new DiagnosisAddress(0, 33619995, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619996.0
        /// </summary>
        public static DiagnosisAddress D0_33619996_0 { get => new DiagnosisAddress(0, 33619996, 0);}


        /// <summary>
        ///  Diagnosis number D0.33619997.0
        /// </summary>
        public static DiagnosisAddress D0_33619997_0 { get => new DiagnosisAddress(0, 33619997, 0);}


        /// <summary>
        ///  Diagnosis number D0.134480118.0
        /// </summary>
        public static DiagnosisAddress D0_134480118_0 { get => new DiagnosisAddress(0, 134480118, 0);}


        /// <summary>
        ///  Diagnosis number D0.134480119.0
        /// </summary>
        public static DiagnosisAddress D0_134480119_0 { get => new DiagnosisAddress(0, 134480119, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746158.0
        /// </summary>
        public static DiagnosisAddress D0_184746158_0 { get => new DiagnosisAddress(0, 184746158, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746159.0
        /// </summary>
        public static DiagnosisAddress D0_184746159_0 { get => new DiagnosisAddress(0, 184746159, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746160.0
        /// </summary>
        public static DiagnosisAddress D0_184746160_0 { get => new DiagnosisAddress(0, 184746160, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746161.0
        /// </summary>
        public static DiagnosisAddress D0_184746161_0 { get => new DiagnosisAddress(0, 184746161, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746162.0
        /// </summary>
        public static DiagnosisAddress D0_184746162_0 { get => new DiagnosisAddress(0, 184746162, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746163.0
        /// </summary>
        public static DiagnosisAddress D0_184746163_0 { get => new DiagnosisAddress(0, 184746163, 0);}


        /// <summary>
        ///  Diagnosis number D0.184746164.0
        /// </summary>
        public static DiagnosisAddress D0_184746164_0 { get => new DiagnosisAddress(0, 184746164, 0);}


        /// <summary>
        ///  Diagnosis number D0.285278434.0
        /// </summary>
        public static DiagnosisAddress D0_285278434_0 { get => new DiagnosisAddress(0, 285278434, 0);}


        /// <summary>
        ///  Diagnosis number D0.134217868.0
        /// </summary>
        public static DiagnosisAddress D0_134217868_0 { get => new DiagnosisAddress(0, 134217868, 0);}


        /// <summary>
        ///  Diagnosis number D0.134217971.0
        /// </summary>
        public static DiagnosisAddress D0_134217971_0 { get => new DiagnosisAddress(0, 134217971, 0);}


        /// <summary>
        ///  Diagnosis number D1.218235100.0
        /// </summary>
        public static DiagnosisAddress D1_218235100_0 { get => new DiagnosisAddress(1, 218235100, 0);}


        /// <summary>
        ///  Diagnosis number D1.218235097.0
        /// </summary>
        public static DiagnosisAddress D1_218235097_0 { get => new DiagnosisAddress(1, 218235097, 0);}


        /// <summary>
        ///  Diagnosis number D1.218235098.0
        /// </summary>
        public static DiagnosisAddress D1_218235098_0 { get => new DiagnosisAddress(1, 218235098, 0);}


        /// <summary>
        ///  Diagnosis number D1.218235099.0
        /// </summary>
        public static DiagnosisAddress D1_218235099_0 { get => new DiagnosisAddress(1, 218235099, 0);}


        /// <summary>
        ///  Diagnosis number D1.135004410.0
        /// </summary>
        public static DiagnosisAddress D1_135004410_0 { get => new DiagnosisAddress(1, 135004410, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794455.0
        /// </summary>
        public static DiagnosisAddress D1_100794455_0 { get => new DiagnosisAddress(1, 100794455, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794456.0
        /// </summary>
        public static DiagnosisAddress D1_100794456_0 { get => new DiagnosisAddress(1, 100794456, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794457.0
        /// </summary>
        public static DiagnosisAddress D1_100794457_0 { get => new DiagnosisAddress(1, 100794457, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794458.0
        /// </summary>
        public static DiagnosisAddress D1_100794458_0 { get => new DiagnosisAddress(1, 100794458, 0);}


        /// <summary>
        ///  Diagnosis number D1.201392336.0
        /// </summary>
        public static DiagnosisAddress D1_201392336_0 { get => new DiagnosisAddress(1, 201392336, 0);}


        /// <summary>
        ///  Diagnosis number D1.201392337.0
        /// </summary>
        public static DiagnosisAddress D1_201392337_0 { get => new DiagnosisAddress(1, 201392337, 0);}


        /// <summary>
        ///  Diagnosis number D1.201392338.0
        /// </summary>
        public static DiagnosisAddress D1_201392338_0 { get => new DiagnosisAddress(1, 201392338, 0);}


        /// <summary>
        ///  Diagnosis number D1.201392339.0
        /// </summary>
        public static DiagnosisAddress D1_201392339_0 { get => new DiagnosisAddress(1, 201392339, 0);}


        /// <summary>
        ///  Diagnosis number D1.201392340.0
        /// </summary>
        public static DiagnosisAddress D1_201392340_0 { get => new DiagnosisAddress(1, 201392340, 0);}


        /// <summary>
        ///  Diagnosis number D1.201392341.0
        /// </summary>
        public static DiagnosisAddress D1_201392341_0 { get => new DiagnosisAddress(1, 201392341, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017211.0
        /// </summary>
        public static DiagnosisAddress D1_84017211_0 { get => new DiagnosisAddress(1, 84017211, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017232.0
        /// </summary>
        public static DiagnosisAddress D1_84017232_0 { get => new DiagnosisAddress(1, 84017232, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794459.0
        /// </summary>
        public static DiagnosisAddress D1_100794459_0 { get => new DiagnosisAddress(1, 100794459, 0);}


        /// <summary>
        ///  Diagnosis number D1.150995090.0
        /// </summary>
        public static DiagnosisAddress D1_150995090_0 { get => new DiagnosisAddress(1, 150995090, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506162.0
        /// </summary>
        public static DiagnosisAddress D1_117506162_0 { get => new DiagnosisAddress(1, 117506162, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506163.0
        /// </summary>
        public static DiagnosisAddress D1_117506163_0 { get => new DiagnosisAddress(1, 117506163, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506164.0
        /// </summary>
        public static DiagnosisAddress D1_117506164_0 { get => new DiagnosisAddress(1, 117506164, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506165.0
        /// </summary>
        public static DiagnosisAddress D1_117506165_0 { get => new DiagnosisAddress(1, 117506165, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506166.0
        /// </summary>
        public static DiagnosisAddress D1_117506166_0 { get => new DiagnosisAddress(1, 117506166, 0);}


        /// <summary>
        ///  Diagnosis number D1.83951672.0
        /// </summary>
        public static DiagnosisAddress D1_83951672_0 { get => new DiagnosisAddress(1, 83951672, 0);}


        /// <summary>
        ///  Diagnosis number D1.83951673.0
        /// </summary>
        public static DiagnosisAddress D1_83951673_0 { get => new DiagnosisAddress(1, 83951673, 0);}


        /// <summary>
        ///  Diagnosis number D1.83951674.0
        /// </summary>
        public static DiagnosisAddress D1_83951674_0 { get => new DiagnosisAddress(1, 83951674, 0);}


        /// <summary>
        ///  Diagnosis number D1.16908300.0
        /// </summary>
        public static DiagnosisAddress D1_16908300_0 { get => new DiagnosisAddress(1, 16908300, 0);}


        /// <summary>
        ///  Diagnosis number D1.16908301.0
        /// </summary>
        public static DiagnosisAddress D1_16908301_0 { get => new DiagnosisAddress(1, 16908301, 0);}


        /// <summary>
        ///  Diagnosis number D1.16908302.0
        /// </summary>
        public static DiagnosisAddress D1_16908302_0 { get => new DiagnosisAddress(1, 16908302, 0);}


        /// <summary>
        ///  Diagnosis number D1.16908303.0
        /// </summary>
        public static DiagnosisAddress D1_16908303_0 { get => new DiagnosisAddress(1, 16908303, 0);}


        /// <summary>
        ///  Diagnosis number D1.16908304.0
        /// </summary>
        public static DiagnosisAddress D1_16908304_0 { get => new DiagnosisAddress(1, 16908304, 0);}


        /// <summary>
        ///  Diagnosis number D1.16908305.0
        /// </summary>
        public static DiagnosisAddress D1_16908305_0 { get => new DiagnosisAddress(1, 16908305, 0);}


        /// <summary>
        ///  Diagnosis number D1.16908306.0
        /// </summary>
        public static DiagnosisAddress D1_16908306_0 { get => new DiagnosisAddress(1, 16908306, 0);}


        /// <summary>
        ///  Diagnosis number D1.117637254.0
        /// </summary>
        public static DiagnosisAddress D1_117637254_0 { get => new DiagnosisAddress(1, 117637254, 0);}


        /// <summary>
        ///  Diagnosis number D1.100663544.0
        /// </summary>
        public static DiagnosisAddress D1_100663544_0 { get => new DiagnosisAddress(1, 100663544, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506157.0
        /// </summary>
        public static DiagnosisAddress D1_117506157_0 { get => new DiagnosisAddress(1, 117506157, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506158.0
        /// </summary>
        public static DiagnosisAddress D1_117506158_0 { get => new DiagnosisAddress(1, 117506158, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506159.0
        /// </summary>
        public static DiagnosisAddress D1_117506159_0 { get => new DiagnosisAddress(1, 117506159, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506160.0
        /// </summary>
        public static DiagnosisAddress D1_117506160_0 { get => new DiagnosisAddress(1, 117506160, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506161.0
        /// </summary>
        public static DiagnosisAddress D1_117506161_0 { get => new DiagnosisAddress(1, 117506161, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506167.0
        /// </summary>
        public static DiagnosisAddress D1_117506167_0 { get => new DiagnosisAddress(1, 117506167, 0);}


        /// <summary>
        ///  Diagnosis number D1.117506168.0
        /// </summary>
        public static DiagnosisAddress D1_117506168_0 { get => new DiagnosisAddress(1, 117506168, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571705.0
        /// </summary>
        public static DiagnosisAddress D1_117571705_0 { get => new DiagnosisAddress(1, 117571705, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571706.0
        /// </summary>
        public static DiagnosisAddress D1_117571706_0 { get => new DiagnosisAddress(1, 117571706, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571707.0
        /// </summary>
        public static DiagnosisAddress D1_117571707_0 { get => new DiagnosisAddress(1, 117571707, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571708.0
        /// </summary>
        public static DiagnosisAddress D1_117571708_0 { get => new DiagnosisAddress(1, 117571708, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571709.0
        /// </summary>
        public static DiagnosisAddress D1_117571709_0 { get => new DiagnosisAddress(1, 117571709, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571710.0
        /// </summary>
        public static DiagnosisAddress D1_117571710_0 { get => new DiagnosisAddress(1, 117571710, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571711.0
        /// </summary>
        public static DiagnosisAddress D1_117571711_0 { get => new DiagnosisAddress(1, 117571711, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571712.0
        /// </summary>
        public static DiagnosisAddress D1_117571712_0 { get => new DiagnosisAddress(1, 117571712, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571713.0
        /// </summary>
        public static DiagnosisAddress D1_117571713_0 { get => new DiagnosisAddress(1, 117571713, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571714.0
        /// </summary>
        public static DiagnosisAddress D1_117571714_0 { get => new DiagnosisAddress(1, 117571714, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571715.0
        /// </summary>
        public static DiagnosisAddress D1_117571715_0 { get => new DiagnosisAddress(1, 117571715, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571716.0
        /// </summary>
        public static DiagnosisAddress D1_117571716_0 { get => new DiagnosisAddress(1, 117571716, 0);}


        /// <summary>
        ///  Diagnosis number D1.117571717.0
        /// </summary>
        public static DiagnosisAddress D1_117571717_0 { get => new DiagnosisAddress(1, 117571717, 0);}


        /// <summary>
        ///  Diagnosis number D1.100663377.0
        /// </summary>
        public static DiagnosisAddress D1_100663377_0 { get => new DiagnosisAddress(1, 100663377, 0);}


        /// <summary>
        ///  Diagnosis number D1.100663378.0
        /// </summary>
        public static DiagnosisAddress D1_100663378_0 { get => new DiagnosisAddress(1, 100663378, 0);}


        /// <summary>
        ///  Diagnosis number D1.117637255.0
        /// </summary>
        public static DiagnosisAddress D1_117637255_0 { get => new DiagnosisAddress(1, 117637255, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794454.0
        /// </summary>
        public static DiagnosisAddress D1_100794454_0 { get => new DiagnosisAddress(1, 100794454, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017212.0
        /// </summary>
        public static DiagnosisAddress D1_84017212_0 { get => new DiagnosisAddress(1, 84017212, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017213.0
        /// </summary>
        public static DiagnosisAddress D1_84017213_0 { get => new DiagnosisAddress(1, 84017213, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017214.0
        /// </summary>
        public static DiagnosisAddress D1_84017214_0 { get => new DiagnosisAddress(1, 84017214, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017216.0
        /// </summary>
        public static DiagnosisAddress D1_84017216_0 { get => new DiagnosisAddress(1, 84017216, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017217.0
        /// </summary>
        public static DiagnosisAddress D1_84017217_0 { get => new DiagnosisAddress(1, 84017217, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017218.0
        /// </summary>
        public static DiagnosisAddress D1_84017218_0 { get => new DiagnosisAddress(1, 84017218, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017219.0
        /// </summary>
        public static DiagnosisAddress D1_84017219_0 { get => new DiagnosisAddress(1, 84017219, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017220.0
        /// </summary>
        public static DiagnosisAddress D1_84017220_0 { get => new DiagnosisAddress(1, 84017220, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017221.0
        /// </summary>
        public static DiagnosisAddress D1_84017221_0 { get => new DiagnosisAddress(1, 84017221, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017430.0
        /// </summary>
        public static DiagnosisAddress D1_84017430_0 { get => new DiagnosisAddress(1, 84017430, 0);}


        /// <summary>
        ///  Diagnosis number D1.47.0
        /// </summary>
        public static DiagnosisAddress D1_47_0 { get => new DiagnosisAddress(1, 47, 0);}


        /// <summary>
        ///  Diagnosis number D1.16842762.0
        /// </summary>
        public static DiagnosisAddress D1_16842762_0 { get => new DiagnosisAddress(1, 16842762, 0);}


        /// <summary>
        ///  Diagnosis number D1.167837852.0
        /// </summary>
        public static DiagnosisAddress D1_167837852_0 { get => new DiagnosisAddress(1, 167837852, 0);}


        /// <summary>
        ///  Diagnosis number D1.100663366.0
        /// </summary>
        public static DiagnosisAddress D1_100663366_0 { get => new DiagnosisAddress(1, 100663366, 0);}


        /// <summary>
        ///  Diagnosis number D1.100663379.0
        /// </summary>
        public static DiagnosisAddress D1_100663379_0 { get => new DiagnosisAddress(1, 100663379, 0);}


        /// <summary>
        ///  Diagnosis number D1.151126167.0
        /// </summary>
        public static DiagnosisAddress D1_151126167_0 { get => new DiagnosisAddress(1, 151126167, 0);}


        /// <summary>
        ///  Diagnosis number D1.151126168.0
        /// </summary>
        public static DiagnosisAddress D1_151126168_0 { get => new DiagnosisAddress(1, 151126168, 0);}


        /// <summary>
        ///  Diagnosis number D1.150995091.0
        /// </summary>
        public static DiagnosisAddress D1_150995091_0 { get => new DiagnosisAddress(1, 150995091, 0);}


        /// <summary>
        ///  Diagnosis number D1.117768330.0
        /// </summary>
        public static DiagnosisAddress D1_117768330_0 { get => new DiagnosisAddress(1, 117768330, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794641.0
        /// </summary>
        public static DiagnosisAddress D1_100794641_0 { get => new DiagnosisAddress(1, 100794641, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794642.0
        /// </summary>
        public static DiagnosisAddress D1_100794642_0 { get => new DiagnosisAddress(1, 100794642, 0);}


        /// <summary>
        ///  Diagnosis number D1.100794643.0
        /// </summary>
        public static DiagnosisAddress D1_100794643_0 { get => new DiagnosisAddress(1, 100794643, 0);}


        /// <summary>
        ///  Diagnosis number D1.151060628.0
        /// </summary>
        public static DiagnosisAddress D1_151060628_0 { get => new DiagnosisAddress(1, 151060628, 0);}


        /// <summary>
        ///  Diagnosis number D1.151060629.0
        /// </summary>
        public static DiagnosisAddress D1_151060629_0 { get => new DiagnosisAddress(1, 151060629, 0);}


        /// <summary>
        ///  Diagnosis number D1.151060630.0
        /// </summary>
        public static DiagnosisAddress D1_151060630_0 { get => new DiagnosisAddress(1, 151060630, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017223.0
        /// </summary>
        public static DiagnosisAddress D1_84017223_0 { get => new DiagnosisAddress(1, 84017223, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017224.0
        /// </summary>
        public static DiagnosisAddress D1_84017224_0 { get => new DiagnosisAddress(1, 84017224, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017225.0
        /// </summary>
        public static DiagnosisAddress D1_84017225_0 { get => new DiagnosisAddress(1, 84017225, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017226.0
        /// </summary>
        public static DiagnosisAddress D1_84017226_0 { get => new DiagnosisAddress(1, 84017226, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017227.0
        /// </summary>
        public static DiagnosisAddress D1_84017227_0 { get => new DiagnosisAddress(1, 84017227, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017228.0
        /// </summary>
        public static DiagnosisAddress D1_84017228_0 { get => new DiagnosisAddress(1, 84017228, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017229.0
        /// </summary>
        public static DiagnosisAddress D1_84017229_0 { get => new DiagnosisAddress(1, 84017229, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017230.0
        /// </summary>
        public static DiagnosisAddress D1_84017230_0 { get => new DiagnosisAddress(1, 84017230, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017231.0
        /// </summary>
        public static DiagnosisAddress D1_84017231_0 { get => new DiagnosisAddress(1, 84017231, 0);}


        /// <summary>
        ///  Diagnosis number D1.50528308.0
        /// </summary>
        public static DiagnosisAddress D1_50528308_0 { get => new DiagnosisAddress(1, 50528308, 0);}


        /// <summary>
        ///  Diagnosis number D1.50528309.0
        /// </summary>
        public static DiagnosisAddress D1_50528309_0 { get => new DiagnosisAddress(1, 50528309, 0);}


        /// <summary>
        ///  Diagnosis number D1.50528310.0
        /// </summary>
        public static DiagnosisAddress D1_50528310_0 { get => new DiagnosisAddress(1, 50528310, 0);}


        /// <summary>
        ///  Diagnosis number D1.50528311.0
        /// </summary>
        public static DiagnosisAddress D1_50528311_0 { get => new DiagnosisAddress(1, 50528311, 0);}


        /// <summary>
        ///  Diagnosis number D1.184615075.0
        /// </summary>
        public static DiagnosisAddress D1_184615075_0 { get => new DiagnosisAddress(1, 184615075, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017215.0
        /// </summary>
        public static DiagnosisAddress D1_84017215_0 { get => new DiagnosisAddress(1, 84017215, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017397.0
        /// </summary>
        public static DiagnosisAddress D1_84017397_0 { get => new DiagnosisAddress(1, 84017397, 0);}


        /// <summary>
        ///  Diagnosis number D1.117702792.0
        /// </summary>
        public static DiagnosisAddress D1_117702792_0 { get => new DiagnosisAddress(1, 117702792, 0);}


        /// <summary>
        ///  Diagnosis number D1.117702793.0
        /// </summary>
        public static DiagnosisAddress D1_117702793_0 { get => new DiagnosisAddress(1, 117702793, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685790.0
        /// </summary>
        public static DiagnosisAddress D0_33685790_0 { get => new DiagnosisAddress(0, 33685790, 0);}


        /// <summary>
        ///  Diagnosis number D0.33685791.0
        /// </summary>
        public static DiagnosisAddress D0_33685791_0 { get => new DiagnosisAddress(0, 33685791, 0);}


        /// <summary>
        ///  Diagnosis number D0.184942877.0
        /// </summary>
        public static DiagnosisAddress D0_184942877_0 { get => new DiagnosisAddress(0, 184942877, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991266.0
        /// </summary>
        public static DiagnosisAddress D0_100991266_0 { get => new DiagnosisAddress(0, 100991266, 0);}


        /// <summary>
        ///  Diagnosis number D0.100991267.0
        /// </summary>
        public static DiagnosisAddress D0_100991267_0 { get => new DiagnosisAddress(0, 100991267, 0);}


        /// <summary>
        ///  Diagnosis number D0.134414477.0
        /// </summary>
        public static DiagnosisAddress D0_134414477_0 { get => new DiagnosisAddress(0, 134414477, 0);}


        /// <summary>
        ///  Diagnosis number D0.134807697.0
        /// </summary>
        public static DiagnosisAddress D0_134807697_0 { get => new DiagnosisAddress(0, 134807697, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017431.0
        /// </summary>
        public static DiagnosisAddress D1_84017431_0 { get => new DiagnosisAddress(1, 84017431, 0);}


        /// <summary>
        ///  Diagnosis number D1.84017432.0
        /// </summary>
        public static DiagnosisAddress D1_84017432_0 { get => new DiagnosisAddress(1, 84017432, 0);}


        /// <summary>
        ///  Diagnosis number D1.134807696.0
        /// </summary>
        public static DiagnosisAddress D1_134807696_0 { get => new DiagnosisAddress(1, 134807696, 0);}


        /// <summary>
        ///  Diagnosis number D1.134807846.0
        /// </summary>
        public static DiagnosisAddress D1_134807846_0 { get => new DiagnosisAddress(1, 134807846, 0);}


        /// <summary>
        ///  Diagnosis number D1.134807840.0
        /// </summary>
        public static DiagnosisAddress D1_134807840_0 { get => new DiagnosisAddress(1, 134807840, 0);}


        /// <summary>
        ///  Diagnosis number D1.134807841.0
        /// </summary>
        public static DiagnosisAddress D1_134807841_0 { get => new DiagnosisAddress(1, 134807841, 0);}


        /// <summary>
        ///  Diagnosis number D1.135004432.0
        /// </summary>
        public static DiagnosisAddress D1_135004432_0 { get => new DiagnosisAddress(1, 135004432, 0);}
    }
}
