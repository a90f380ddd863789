/*
 * Holds a number as a double mantissa times a power of ten and prints it with the suffixes from
 * Exponent. Assigning through the value property renormalizes the pair, moving the exponent toward
 * a non-negative multiple of three. The arithmetic methods align exponents, combine the mantissas,
 * then reassign value so the result is renormalized. A static counter, shared by all instances,
 * stops the guarded loops after 100 steps and logs an error once it reaches 100.
 */
using UnityEngine;

namespace Alrenix.CarMerger{
	[System.Serializable]
	public struct Value{
		public double coreValue;
		public long coreExponent;

		private static int _safety;
		static int safety{ get{ return _safety; } set{ _safety = value; if(_safety >= 100) Debug.LogError("Safety triggered!"); } }

		/// <summary>
		/// The setter replaces only the mantissa and keeps the current exponent, then normalizes.
		/// For example, 2,500,000 at exponent 0 becomes 2500 at exponent 3. The counter is reset
		/// once here, so all four loops share one budget of 100 steps.
		/// </summary>
		public double value{ 
			set{ 
				coreValue = value;
				safety = 0;

				while(coreValue> 1000000 && safety < 100){
					coreValue/= 1000;
					coreExponent+=3;
					safety++;
				}

				while(coreValue < 1000 && coreExponent >= 3 && safety < 100){
					coreValue*= 1000;
					coreExponent-=3;
					safety++;
				}

				while(coreExponent%3 != 0 && safety < 100){
					coreValue = coreValue*10;
					coreExponent--;
					safety++;
				}

				// Negative exponents, which division can produce, are folded back into the
				// mantissa so the exponent ends at zero or above.
				while(coreExponent < 0 && safety < 100){
					coreValue = coreValue/10;
					coreExponent++;
					safety++;
				}				
			}

			get{
				Regenerate ();
				return coreValue;
			}
		}

		/// <summary>
		/// Formats the mantissa with digit grouping and no decimals, then adds the suffix for the
		/// exponent's group; 2500 at exponent 3 prints as 2,500K in an English culture.
		/// </summary>
		public string ValueString{ get{ return coreValue.ToString("N0") + Exponent.Exponents[coreExponent/3].abbr; } }
		
		public string ValueStringDecimal{ get{ return coreValue  < 100 && coreExponent == 0 ? coreValue.ToString("F2") : ValueString; } }
	
		public void Regenerate(){
			safety = 0;
			while(coreExponent%3 != 0){
				coreValue = coreValue*10;
				coreExponent--;
				safety++;
			}
		}

		public void SetValue(Value v){
			coreExponent = v.coreExponent;
			coreValue = v.coreValue;

			Regenerate ();
		}

		/// <summary>
		/// Aligns both operands to the smaller exponent by scaling up the other mantissa, adds,
		/// then renormalizes. For example, 5 at exponent 6 plus 200 at exponent 3 gives 5000 + 200
		/// = 5200 at exponent 3.
		/// </summary>
		public void AddValue(Value v){	
			long     e1 = coreExponent,  							e2 = v.coreExponent;
			double   v1 = coreValue,     							v2 = v.coreValue;

			//	Check for exponents to ensure we are using the lowest one
			if(e1 < e2){
				long e = e2;
				e2 = e1;
				e1 = e;
				double vx = v2;
				v2 = v1;
				v1 = vx;
			}

			if(e1 > e2){
				safety = 0;
				do{
					e1--;
					v1 = v1*10;
					safety++;
				}while(e1 > e2 && safety < 100);

				coreExponent = e1;
				value = v1 + v2;
			}else{
				value = v1 + v2;
			}

			safety = 0;
			while(coreExponent%3 != 0 && safety < 100){
				coreValue = coreValue*10;
				coreExponent--;
				safety++;
			}
		}

		/// <summary>
		/// Rescales the operand to this instance's exponent, subtracts the mantissas, then
		/// renormalizes. For example, 3 at exponent 6 minus 500 at exponent 3 gives 3 - 0.5 = 2.5,
		/// which is stored as 2500 at exponent 3.
		/// </summary>
		public void SubtractValue(Value v){
			long e1 = coreExponent, 	e2 = v.coreExponent;
			double v1 = coreValue,		v2 = v.coreValue;

			long e = e2 - e1;

			if(e < 0){
				safety = 0;
				while(e2 < e1 && safety < 100){
					e2++;
					v2 = v2/10;
					safety++;
				}
			}else if(e > 0){
				safety = 0;
				while(e2 > e1 && safety < 100){
					e2--;
					v2 = v2*10;
					safety++;
				}
			}

			coreValue = v1 - v2;

			// Self-assignment runs the getter and then the setter, renormalizing the new mantissa
			// against the current exponent.
			value = value;
		}

		public void MultiplyValue(Value v){
			coreValue = coreValue * v.coreValue;
			coreExponent = coreExponent + v.coreExponent;

			value = value;
		}

		public void DivideValue(Value v){
			if(v.coreValue != 0){
				coreValue = coreValue / v.coreValue;
				coreExponent = coreExponent - v.coreExponent;
			}

			value = value;
		}

		#region OVERRIDES/COMPARISONS

		/// <summary>
		/// Compares the raw fields, so 1 at exponent 3 and 1000 at exponent 0 are not equal.
		/// </summary>
		public static bool operator == (Value a, Value b){
			return a.coreValue == b.coreValue && a.coreExponent == b.coreExponent;
		}
		public static bool operator != (Value a, Value b){
			return a.coreValue != b.coreValue || a.coreExponent != b.coreExponent;
		}
		/// <summary>
		/// When the exponents differ, both sides are compared in scientific form. For example, 2500
		/// at exponent 3 becomes 2.5 at exponent 6, which is smaller than 9 at exponent 6.
		/// </summary>
		public static bool operator > (Value a, Value b){
			long e1 = a.coreExponent, 	e2 = b.coreExponent;
			double v1 = a.coreValue,		v2 = b.coreValue;

			if(e1 == e2)
				return v1 > v2;

			safety = 0;
			while(v1 >= 10 && safety < 100){
				v1 /= 10;
				e1++;
				safety++;
			}

			safety = 0;
			while(v2 >= 10 && safety < 100){
				v2 /= 10;
				e2++;
				safety++;
			}

			return e1 > e2 ? true : (e1 == e2 ? v1 > v2 : false);
		}
		public static bool operator < (Value a, Value b){
			long e1 = a.coreExponent, 	e2 = b.coreExponent;
			double v1 = a.coreValue,		v2 = b.coreValue;

			if(e1 == e2)
				return v1 < v2;

			safety = 0;
			while(v1 >= 10 && safety < 100){
				v1 /= 10;
				e1++;
				safety++;
			}

			safety = 0;
			while(v2 >= 10 && safety < 100){
				v2 /= 10;
				e2++;
				safety++;
			}

			return e1 < e2 ? true : (e1 == e2 ? v1 < v2 : false);
		}

		public static bool operator <= (Value a, Value b){
			return a < b || a == b;
		}

		public static bool operator >= (Value a, Value b){
			return a > b || a == b;
		}
			
		/// <summary>
		/// a is a copy of the struct, so the caller's operand is left unchanged.
		/// </summary>
		public static Value operator + (Value a, Value b){
			a.AddValue (b);
			return a;
		}
		public static Value operator - (Value a, Value b){
			a.SubtractValue(b);
			return a;
		}
		public static Value operator * (Value a, Value b){
			a.MultiplyValue(b);
			return a;
		}
		public static Value operator / (Value a, Value b){
			a.DivideValue(b);
			return a;
		}
		public static implicit operator Value (double x) {
			return new Value{
				value = x
			};
		}

		public override bool Equals(object obj){
			return base.Equals (obj);
		}

		public override int GetHashCode(){
			return base.GetHashCode ();
		}

		public float ToFloat(){
			return  (float)coreValue * (float)System.Math.Pow(10, coreExponent);
		}
		public int ToInt(){
			return (int)(coreValue * System.Math.Pow(10, coreExponent));
		}
		public long ToLong(){
			return (long)(coreValue * System.Math.Pow(10, coreExponent));
		}		
		#endregion

	}
}
