/*
 * Maps a power of ten to the short suffix and long name used when printing large numbers. The
 * static table holds one row for each multiple of three, from 10^0 up to 10^309, so the row for an
 * exponent sits at index exponent / 3. GetExponent checks the range and then does that lookup.
 * Value.ValueString indexes the table directly in the same way, without the range check.
 */
using UnityEngine;

namespace Alrenix.CarMerger{
	public class Exponent{
		/// <summary>
		/// One row of the suffix table: the power of ten it stands for, the short suffix appended
		/// to a formatted number, and the full name. The fields are readonly, so a row can only be
		/// filled through the constructor.
		/// </summary>
		public struct ExponentName{
			/// <summary>
			/// Power of ten this row names; the table keeps it equal to three times the row's
			/// index.
			/// </summary>
			public readonly int digits;		
			public readonly string abbr, name;

			public ExponentName(int digits, string abbr, string name){
				this.digits = digits;
				this.abbr = abbr;
				this.name = name;
			}	
		}
	
		/// <summary>
		/// Largest exponent GetExponent accepts. It equals the digits of the final table row, so
		/// 309 / 3 = 103 is the last valid index.
		/// </summary>
		public const int ExponentMax = 309;
		/// <summary>
		/// Rows must stay ordered by digits in steps of exactly three, starting at 0, because
		/// lookups compute the index as exponent / 3 rather than searching. Inserting, removing or
		/// reordering a row shifts every suffix above it. The first row has empty strings so that
		/// numbers below a thousand print with no suffix. The array field is public and not
		/// readonly, so other code can replace it.
		/// </summary>
		public static ExponentName[] Exponents = new ExponentName[]{
			new ExponentName(0, string.Empty, string.Empty),			//		10^0
			new ExponentName(3, "K", "Thousand"),						//		10^3
			new ExponentName(6, "M", "Million"), 						//		10^6
			new ExponentName(9, "B", "Billion"),
			new ExponentName(12, "T", "Trillion"),
			new ExponentName(15, "Qt", "Quadrillion"),
			new ExponentName(18, "Qn", "Quintillion"),
			new ExponentName(21, "Sx", "Sextillion"),
			new ExponentName(24, "Sp", "Septillion"),
			new ExponentName(27, "Oc", "Octillion"),
			new ExponentName(30, "No", "Nonillion"),
			new ExponentName(33, "Dc", "Decillion"),
			new ExponentName(36, "Und", "Undecillion"),
			new ExponentName(39, "Dud", "Duodecillion"),
			new ExponentName(42, "Trd", "Tredecillion"),
			new ExponentName(45, "Qtd", "Quattuordecillion"),
			new ExponentName(48, "Qnd", "Quindecillion"),
			new ExponentName(51, "Sxd", "Sexdecillion"),
			new ExponentName(54, "Spd", "Septendecillion"),
			new ExponentName(57, "Ocd", "Octodecillion"),
			new ExponentName(60, "Nod", "Novendecillion"),
			new ExponentName(63, "Vig", "Vigintillion"),
			new ExponentName(66, "Unv", "Unvigintillion"),
			new ExponentName(69, "Duv", "Duovigintillion"),
			new ExponentName(72, "Trv", "Trevigintillion"),
			new ExponentName(75, "Qtv", "Quattuorvigintillion"),
			new ExponentName(78, "Qnv", "Quinquavigintillion"),
			new ExponentName(81, "Sxv", "Sexvigintillion"),
			new ExponentName(84, "Spv", "Septemvigintillion"),
			new ExponentName(87, "Ocv", "Octovigintillion"),
			new ExponentName(90, "Nov", "Novemvigintillion"),
			new ExponentName(93, "Trg", "Trigintillion"),
			new ExponentName(96, "Unt", "Untrigintillion"),
			new ExponentName(99, "Dut", "Duotrigintillion"),
			new ExponentName(102, "Trt", "Tretrigintillion"),
			new ExponentName(105, "Qtt", "Quattuortrigintillion"),
			new ExponentName(108, "Qnt", "Quinquatrigintillion"),
			new ExponentName(111, "Sxt", "Sextrigintillion"),
			new ExponentName(114, "Spt", "Septentrigintillion"),
			new ExponentName(117, "Oct", "Octotrigintillion"),
			new ExponentName(120, "Nvt", "Noventrigintillion"),
			new ExponentName(123, "Qug", "Quadragintillion"),
			new ExponentName(126, "Unq", "Unquadragintillion"),
			new ExponentName(129, "Duq", "Duoquadragintillion"),
			new ExponentName(132, "Trq", "Trequadragintillion"),
			new ExponentName(135, "Qtq", "Quattuorquadragintillion"),
			new ExponentName(138, "Qnq", "Quinquaquadragintillion"),
			new ExponentName(141, "Sxq", "Sexquadragintillion"),
			new ExponentName(144, "Spq", "Septenquadragintillion"),
			new ExponentName(147, "Ocq", "Octoquadragintillion"),
			new ExponentName(150, "Nvq", "Novenquadragintillion"),
			new ExponentName(153, "Qng", "Quinquagintillion"),
			new ExponentName(156, "Unu", "Unquinquagintillion"),
			new ExponentName(159, "Duu", "Duoquinquagintillion"),
			new ExponentName(162, "Tru", "Trequinquagintillion"),
			new ExponentName(165, "Qtu", "Quattuorquinquagintillion"),
			new ExponentName(168, "Qnu", "Quinquaquinquagintillion"),
			new ExponentName(171, "Sxu", "Sexquinquagintillion"),
			new ExponentName(174, "Spu", "Septenquinquagintillion"),
			new ExponentName(177, "Ocu", "Octoquinquagintillion"),
			new ExponentName(180, "Nvu", "Novenquinquagintillion"),
			new ExponentName(183, "Sxg", "Sexagintillion"),
			new ExponentName(186, "Uns", "Unsexagintillion"),
			new ExponentName(189, "Dus", "Duosexagintillion"),
			new ExponentName(192, "Trs", "Tresexagintillion"),
			new ExponentName(195, "Qts", "Quattuorsexagintillion"),
			new ExponentName(198, "Qns", "Quinquasexagintillion"),
			new ExponentName(201, "Sxs", "Sexsexagintillion"),
			new ExponentName(204, "Sps", "Septensexagintillion"),
			new ExponentName(207, "Ocs", "Octosexagintillion"),
			new ExponentName(210, "Nvs", "Novensexagintillion"),
			new ExponentName(213, "Seg", "Septuagintillion"),
			new ExponentName(216, "Unp", "Unseptuagintillion"),
			new ExponentName(219, "Dup", "Duoseptuagintillion"),
			new ExponentName(222, "Trp", "Treseptuagintillion"),
			new ExponentName(225, "Qtp", "Quattuorseptuagintillion"),
			new ExponentName(228, "Qnp", "Quinquaseptuagintillion"),
			new ExponentName(231, "Sxp", "Sexseptuagintillion"),
			new ExponentName(234, "Spp", "Septenseptuagintillion"),
			new ExponentName(237, "Ocp", "Octoseptuagintillion"),
			new ExponentName(240, "Nvp", "Novenseptuagintillion"),
			new ExponentName(243, "Ocg", "Octogintillion"),
			new ExponentName(246, "Uno", "Unoctogintillion"),
			new ExponentName(249, "Duo", "Duooctogintillion"),
			new ExponentName(252, "Tro", "Treoctogintillion"),
			new ExponentName(255, "Qto", "Quattuoroctogintillion"),
			new ExponentName(258, "Qno", "Quinquaoctogintillion"),
			new ExponentName(261, "Sxo", "Sexoctogintillion"),
			new ExponentName(264, "Spo", "Septenoctogintillion"),
			new ExponentName(267, "Oco", "Octooctogintillion"),
			new ExponentName(270, "Nvo", "Novenoctogintillion"),
			new ExponentName(273, "Nog", "Nonagintillion"),
			new ExponentName(276, "Unn", "Unnonagintillion"),
			new ExponentName(279, "Dun", "Duononagintillion"),
			new ExponentName(282, "Trn", "Trenonagintillion"),
			new ExponentName(285, "Qtn", "Quattuornonagintillion"),
			new ExponentName(288, "Qnn", "Quinquanonagintillion"),
			new ExponentName(291, "Sxn", "Sexnonagintillion"),
			new ExponentName(294, "Spn", "Septennonagintillion"),
			new ExponentName(297, "Ocn", "Octononagintillion"),
			new ExponentName(300, "Nvn", "Novennonagintillion"),
			new ExponentName(303, "Cen", "Centillion"), 
			new ExponentName(306, "Uncn", "Uncentillion"),
			new ExponentName(309, "Ducn", "Duocentillion")
		};

		/// <summary>
		/// Returns the row for the group of three powers that contains exponent i, rounding down.
		/// For example, i = 5 gives 5 / 3 = 1, the Thousand row, and i = 309 gives the last row.
		/// </summary>
		public static ExponentName GetExponent(long i){
			// Negative exponents and anything past ExponentMax are rejected before indexing, so
			// callers get this exception instead of an index error.
			if(i < 0 || i > ExponentMax)
				throw new System.Exception (string.Format ("Trying to access out-of-bounds exponent name! (Exponent = {0}", i));
	
			// Integer division of the long drops the remainder, so exponents 6, 7 and 8 all map to
			// the Million row.
			return Exponents[i / 3];
		}
	}
}
