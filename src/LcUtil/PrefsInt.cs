/*
 * Keeps integers in memory XOR-masked with a random key for each instance, and ties one such
 * integer to a saved preference. PrefsInt reads its key through EncryptedPlayerPrefs when it is
 * built and writes the value back on every assignment, while HashInt converts to and from int
 * implicitly.
 */
using UnityEngine;

namespace LcUtil{
	public class PrefsInt {
		public PrefsInt(string key , int defalutValue = 0){
			mKey = key;
			mValue = EncryptedPlayerPrefs.GetInt( mKey , defalutValue);
		}
		
		protected string mKey;
		protected HashInt mValue;
		public int value { 
			get{
				return mValue;
			}
			set{
				mValue = value;
				EncryptedPlayerPrefs.SetInt(mKey , value);
			}
		}


	}

    /// <summary>
    /// hash 적용된 int clase
    /// Cheat Engine 방지
    /// </summary>
    public class HashInt {
	    private	int mKey;
        private	int mValue = 0;

        public HashInt()
        {
            mKey = Random.Range(int.MinValue, int.MaxValue);
        }

        public int _Value
        {
            get
            {
                // Decoding repeats the XOR: with key 5 and value 3 the stored field is 6, and 6 ^
                // 5 gives 3.
                return mValue ^ mKey;
            }

            protected set
            {
                mValue = value ^ mKey;
            }
        }

        public override bool Equals (object o)
        {
            if (o is HashInt)
                return _Value == ((HashInt)o)._Value;
            return _Value.Equals(o);
        }
        public override int GetHashCode ()
        {
            return _Value.GetHashCode();
        }
        public override string ToString ()
        {
            return _Value.ToString();
        }
        public string ToString(string format)
        {
            return _Value.ToString(format);
        }

        public static bool operator ==( HashInt a, HashInt b )
        {
            return a._Value == b._Value;
        }

        public static bool operator !=(HashInt a, HashInt b)
        {
            return a._Value != b._Value;
        }

        public static HashInt operator ++( HashInt t )
        {
            // Changes this instance in place and returns it, so every reference to the same
            // HashInt sees the new value.
            ++t._Value;

            return t;
        }

        public static HashInt operator --( HashInt t )
        {
            --t._Value;

            return t;
        }

        public static implicit operator int( HashInt d )
        {
            return d._Value;
        }

        /// <summary>
        /// Each conversion makes a new HashInt with its own random key.
        /// </summary>
        public static implicit operator HashInt( int d )
        {
            HashInt res = new HashInt();
            res._Value = d;

            return res;
        }
    }
}
