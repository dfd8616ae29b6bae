namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>P1_66015_0_0</summary>
        public static ParameterAddress P1_66015_0_0 => new ParameterAddress("BOOL", 1, 66015, 0, 0);

        /// <summary>P1_66016_0_0</summary>
        public static ParameterAddress P1_66016_0_0 => new ParameterAddress("UINT08", 1, 66016, 0, 0);

        /// <summary>P1_66016_0_1</summary>
        public static ParameterAddress P1_66016_0_1 => new ParameterAddress("UINT08", 1, 66016, 0, 1);

        /// <summary>P1_66016_0_2</summary>
        public static ParameterAddress P1_66016_0_2 => new ParameterAddress("UINT08", 1, 66016, 0, 2);

        /// <summary>P1_66016_0_3</summary>
        public static ParameterAddress P1_66016_0_3 => new ParameterAddress("UINT08", 1, 66016, 0, 3);

        /// <summary>P1_66016_0_4</summary>
        public static ParameterAddress P1_66016_0_4 => new ParameterAddress("UINT08", 1, 66016, 0, 4);

        /// <summary>P1_66017_0_0</summary>
        public static ParameterAddress P1_66017_0_0 => new ParameterAddress("UINT16", 1, 66017, 0, 0);

        /// <summary>P1_66017_0_1</summary>
        public static ParameterAddress P1_66017_0_1 => new ParameterAddress("UINT16", 1, 66017, 0, 1);

        /// <summary>P1_66017_0_2</summary>
        public static ParameterAddress P1_66017_0_2 => new ParameterAddress("UINT16", 1, 66017, 0, 2);

        /// <summary>P1_66017_0_3</summary>
        public static ParameterAddress P1_66017_0_3 => new ParameterAddress("UINT16", 1, 66017, 0, 3);

        /// <summary>P1_66017_0_4</summary>
        public static ParameterAddress P1_66017_0_4 => new ParameterAddress("UINT16", 1, 66017, 0, 4);

        /// <summary>P1_66018_0_0</summary>
        public static ParameterAddress P1_66018_0_0 => new ParameterAddress("UINT32", 1, 66018, 0, 0);

        /// <summary>P1_66018_0_1</summary>
        public static ParameterAddress P1_66018_0_1 => new ParameterAddress("UINT32", 1, 66018, 0, 1);

        /// <summary>P1_66018_0_2</summary>
        public static ParameterAddress P1_66018_0_2 => new ParameterAddress("UINT32", 1, 66018, 0, 2);

        /// <summary>P1_66018_0_3</summary>
        public static ParameterAddress P1_66018_0_3 => new ParameterAddress("UINT32", 1, 66018, 0, 3);

        /// <summary>P1_66018_0_4</summary>
        public static ParameterAddress P1_66018_0_4 => new ParameterAddress("UINT32", 1, 66018, 0, 4);

        /// <summary>P1_66019_0_0</summary>
        public static ParameterAddress P1_66019_0_0 => new ParameterAddress("SINT08", 1, 66019, 0, 0);

        /// <summary>P1_66019_0_1</summary>
        public static ParameterAddress P1_66019_0_1 => new ParameterAddress("SINT08", 1, 66019, 0, 1);

        /// <summary>P1_66019_0_2</summary>
        public static ParameterAddress P1_66019_0_2 => new ParameterAddress("SINT08", 1, 66019, 0, 2);

        /// <summary>P1_66019_0_3</summary>
        public static ParameterAddress P1_66019_0_3 => new ParameterAddress("SINT08", 1, 66019, 0, 3);

        /// <summary>P1_66019_0_4</summary>
        public static ParameterAddress P1_66019_0_4 => new ParameterAddress("SINT08", 1, 66019, 0, 4);

        /// <summary>P1_66053_0_0</summary>
        public static ParameterAddress P1_66053_0_0 => new ParameterAddress("SINT16", 1, 66053, 0, 0);

        /// <summary>P1_66053_0_1</summary>
        public static ParameterAddress P1_66053_0_1 => new ParameterAddress("SINT16", 1, 66053, 0, 1);

        /// <summary>P1_66053_0_2</summary>
        public static ParameterAddress P1_66053_0_2 => new ParameterAddress("SINT16", 1, 66053, 0, 2);

        /// <summary>P1_66053_0_3</summary>
        public static ParameterAddress P1_66053_0_3 => new ParameterAddress("SINT16", 1, 66053, 0, 3);

        /// <summary>P1_66053_0_4</summary>
        public static ParameterAddress P1_66053_0_4 => new ParameterAddress("SINT16", 1, 66053, 0, 4);

        /// <summary>P1_66055_0_0</summary>
        public static ParameterAddress P1_66055_0_0 => new ParameterAddress("SINT32", 1, 66055, 0, 0);

        /// <summary>P1_66055_0_1</summary>
        public static ParameterAddress P1_66055_0_1 => new ParameterAddress("SINT32", 1, 66055, 0, 1);

        /// <summary>P1_66055_0_2</summary>
        public static ParameterAddress P1_66055_0_2 => new ParameterAddress("SINT32", 1, 66055, 0, 2);

        /// <summary>P1_66055_0_3</summary>
        public static ParameterAddress P1_66055_0_3 => new ParameterAddress("SINT32", 1, 66055, 0, 3);

        /// <summary>P1_66055_0_4</summary>
        public static ParameterAddress P1_66055_0_4 => new ParameterAddress("SINT32", 1, 66055, 0, 4);

        /// <summary>P1_66056_0_0</summary>
        public static ParameterAddress P1_66056_0_0 => new ParameterAddress("BOOL", 1, 66056, 0, 0);

        /// <summary>P1_66056_0_1</summary>
        public static ParameterAddress P1_66056_0_1 => new ParameterAddress("BOOL", 1, 66056, 0, 1);

        /// <summary>P1_66056_0_2</summary>
        public static ParameterAddress P1_66056_0_2 => new ParameterAddress("BOOL", 1, 66056, 0, 2);

        /// <summary>P1_66056_0_3</summary>
        public static ParameterAddress P1_66056_0_3 => new ParameterAddress("BOOL", 1, 66056, 0, 3);

        /// <summary>P1_66056_0_4</summary>
        public static ParameterAddress P1_66056_0_4 => new ParameterAddress("BOOL", 1, 66056, 0, 4);

        /// <summary>P1_66057_0_0</summary>
        public static ParameterAddress P1_66057_0_0 => new ParameterAddress("DiagnosisLevel", 1, 66057, 0, 0);

        /// <summary>P1_66058_0_0</summary>
        public static ParameterAddress P1_66058_0_0 => new ParameterAddress("DiagnosisOptions", 1, 66058, 0, 0);

        /// <summary>P1_66059_0_0</summary>
        public static ParameterAddress P1_66059_0_0 => new ParameterAddress("DiagnosisLevel", 1, 66059, 0, 0);

        /// <summary>P1_66060_0_0</summary>
        public static ParameterAddress P1_66060_0_0 => new ParameterAddress("DiagnosisOptions", 1, 66060, 0, 0);

        /// <summary>P1_66061_0_0</summary>
        public static ParameterAddress P1_66061_0_0 => new ParameterAddress("UINT16", 1, 66061, 0, 0);

        /// <summary>P1_66062_0_0</summary>
        public static ParameterAddress P1_66062_0_0 => new ParameterAddress("UINT16", 1, 66062, 0, 0);

        /// <summary>P1_11280040_0_0</summary>
        public static ParameterAddress P1_11280040_0_0 => new ParameterAddress("UINT16", 1, 11280040, 0, 0);

        /// <summary>P1_11280040_0_1</summary>
        public static ParameterAddress P1_11280040_0_1 => new ParameterAddress("UINT16", 1, 11280040, 0, 1);

        /// <summary>P1_11280040_0_2</summary>
        public static ParameterAddress P1_11280040_0_2 => new ParameterAddress("UINT16", 1, 11280040, 0, 2);

        /// <summary>P1_11280040_0_3</summary>
        public static ParameterAddress P1_11280040_0_3 => new ParameterAddress("UINT16", 1, 11280040, 0, 3);

        /// <summary>P1_11280040_0_4</summary>
        public static ParameterAddress P1_11280040_0_4 => new ParameterAddress("UINT16", 1, 11280040, 0, 4);

        /// <summary>P1_11280040_0_5</summary>
        public static ParameterAddress P1_11280040_0_5 => new ParameterAddress("UINT16", 1, 11280040, 0, 5);

        /// <summary>P1_11280040_0_6</summary>
        public static ParameterAddress P1_11280040_0_6 => new ParameterAddress("UINT16", 1, 11280040, 0, 6);

        /// <summary>P1_11280040_0_7</summary>
        public static ParameterAddress P1_11280040_0_7 => new ParameterAddress("UINT16", 1, 11280040, 0, 7);

        /// <summary>P1_11280040_0_8</summary>
        public static ParameterAddress P1_11280040_0_8 => new ParameterAddress("UINT16", 1, 11280040, 0, 8);

        /// <summary>P1_11280040_0_9</summary>
        public static ParameterAddress P1_11280040_0_9 => new ParameterAddress("UINT16", 1, 11280040, 0, 9);

        /// <summary>P1_11280040_0_10</summary>
        public static ParameterAddress P1_11280040_0_10 => new ParameterAddress("UINT16", 1, 11280040, 0, 10);

        /// <summary>P1_11280040_0_11</summary>
        public static ParameterAddress P1_11280040_0_11 => new ParameterAddress("UINT16", 1, 11280040, 0, 11);

        /// <summary>P1_11280040_0_12</summary>
        public static ParameterAddress P1_11280040_0_12 => new ParameterAddress("UINT16", 1, 11280040, 0, 12);

        /// <summary>P1_11280040_0_13</summary>
        public static ParameterAddress P1_11280040_0_13 => new ParameterAddress("UINT16", 1, 11280040, 0, 13);

        /// <summary>P1_11280040_0_14</summary>
        public static ParameterAddress P1_11280040_0_14 => new ParameterAddress("UINT16", 1, 11280040, 0, 14);

        /// <summary>P1_11280040_0_15</summary>
        public static ParameterAddress P1_11280040_0_15 => new ParameterAddress("UINT16", 1, 11280040, 0, 15);

        /// <summary>P1_11280040_0_16</summary>
        public static ParameterAddress P1_11280040_0_16 => new ParameterAddress("UINT16", 1, 11280040, 0, 16);

        /// <summary>P1_11280040_0_17</summary>
        public static ParameterAddress P1_11280040_0_17 => new ParameterAddress("UINT16", 1, 11280040, 0, 17);

        /// <summary>P1_11280040_0_18</summary>
        public static ParameterAddress P1_11280040_0_18 => new ParameterAddress("UINT16", 1, 11280040, 0, 18);

        /// <summary>P1_11280040_0_19</summary>
        public static ParameterAddress P1_11280040_0_19 => new ParameterAddress("UINT16", 1, 11280040, 0, 19);

        /// <summary>P1_11280040_0_20</summary>
        public static ParameterAddress P1_11280040_0_20 => new ParameterAddress("UINT16", 1, 11280040, 0, 20);

        /// <summary>P1_11280040_0_21</summary>
        public static ParameterAddress P1_11280040_0_21 => new ParameterAddress("UINT16", 1, 11280040, 0, 21);

        /// <summary>P1_11280040_0_22</summary>
        public static ParameterAddress P1_11280040_0_22 => new ParameterAddress("UINT16", 1, 11280040, 0, 22);

        /// <summary>P1_11280040_0_23</summary>
        public static ParameterAddress P1_11280040_0_23 => new ParameterAddress("UINT16", 1, 11280040, 0, 23);

        /// <summary>P1_11280040_0_24</summary>
        public static ParameterAddress P1_11280040_0_24 => new ParameterAddress("UINT16", 1, 11280040, 0, 24);

        /// <summary>P1_11280040_0_25</summary>
        public static ParameterAddress P1_11280040_0_25 => new ParameterAddress("UINT16", 1, 11280040, 0, 25);

        /// <summary>P1_11280040_0_26</summary>
        public static ParameterAddress P1_11280040_0_26 => new ParameterAddress("UINT16", 1, 11280040, 0, 26);

        /// <summary>P1_11280040_0_27</summary>
        public static ParameterAddress P1_11280040_0_27 => new ParameterAddress("UINT16", 1, 11280040, 0, 27);

        /// <summary>P1_11280040_0_28</summary>
        public static ParameterAddress P1_11280040_0_28 => new ParameterAddress("UINT16", 1, 11280040, 0, 28);

        /// <summary>P1_11280040_0_29</summary>
        public static ParameterAddress P1_11280040_0_29 => new ParameterAddress("UINT16", 1, 11280040, 0, 29);

        /// <summary>P1_11280040_0_30</summary>
        public static ParameterAddress P1_11280040_0_30 => new ParameterAddress("UINT16", 1, 11280040, 0, 30);

        /// <summary>P1_11280040_0_31</summary>
        public static ParameterAddress P1_11280040_0_31 => new ParameterAddress("UINT16", 1, 11280040, 0, 31);

        /// <summary>P1_11280040_0_32</summary>
        public static ParameterAddress P1_11280040_0_32 => new ParameterAddress("UINT16", 1, 11280040, 0, 32);

        /// <summary>P1_11280040_0_33</summary>
        public static ParameterAddress P1_11280040_0_33 => new ParameterAddress("UINT16", 1, 11280040, 0, 33);

        /// <summary>P1_11280040_0_34</summary>
        public static ParameterAddress P1_11280040_0_34 => new ParameterAddress("UINT16", 1, 11280040, 0, 34);

        /// <summary>P1_11280040_0_35</summary>
        public static ParameterAddress P1_11280040_0_35 => new ParameterAddress("UINT16", 1, 11280040, 0, 35);

        /// <summary>P1_11280040_0_36</summary>
        public static ParameterAddress P1_11280040_0_36 => new ParameterAddress("UINT16", 1, 11280040, 0, 36);

        /// <summary>P1_11280040_0_37</summary>
        public static ParameterAddress P1_11280040_0_37 => new ParameterAddress("UINT16", 1, 11280040, 0, 37);

        /// <summary>P1_11280040_0_38</summary>
        public static ParameterAddress P1_11280040_0_38 => new ParameterAddress("UINT16", 1, 11280040, 0, 38);

        /// <summary>P1_11280040_0_39</summary>
        public static ParameterAddress P1_11280040_0_39 => new ParameterAddress("UINT16", 1, 11280040, 0, 39);

        /// <summary>P1_11280040_0_40</summary>
        public static ParameterAddress P1_11280040_0_40 => new ParameterAddress("UINT16", 1, 11280040, 0, 40);

        /// <summary>P1_11280040_0_41</summary>
        public static ParameterAddress P1_11280040_0_41 => new ParameterAddress("UINT16", 1, 11280040, 0, 41);

        /// <summary>P1_11280040_0_42</summary>
        public static ParameterAddress P1_11280040_0_42 => new ParameterAddress("UINT16", 1, 11280040, 0, 42);

        /// <summary>P1_11280040_0_43</summary>
        public static ParameterAddress P1_11280040_0_43 => new ParameterAddress("UINT16", 1, 11280040, 0, 43);

        /// <summary>P1_11280040_0_44</summary>
        public static ParameterAddress P1_11280040_0_44 => new ParameterAddress("UINT16", 1, 11280040, 0, 44);

        /// <summary>P1_11280040_0_45</summary>
        public static ParameterAddress P1_11280040_0_45 => new ParameterAddress("UINT16", 1, 11280040, 0, 45);

        /// <summary>P1_11280040_0_46</summary>
        public static ParameterAddress P1_11280040_0_46 => new ParameterAddress("UINT16", 1, 11280040, 0, 46);

        /// <summary>P1_11280040_0_47</summary>
        public static ParameterAddress P1_11280040_0_47 => new ParameterAddress("UINT16", 1, 11280040, 0, 47);

        /// <summary>P1_11280040_0_48</summary>
        public static ParameterAddress P1_11280040_0_48 => new ParameterAddress("UINT16", 1, 11280040, 0, 48);

        /// <summary>P1_11280040_0_49</summary>
        public static ParameterAddress P1_11280040_0_49 => new ParameterAddress("UINT16", 1, 11280040, 0, 49);

        /// <summary>P1_11280040_0_50</summary>
        public static ParameterAddress P1_11280040_0_50 => new ParameterAddress("UINT16", 1, 11280040, 0, 50);

        /// <summary>P1_11280040_0_51</summary>
        public static ParameterAddress P1_11280040_0_51 => new ParameterAddress("UINT16", 1, 11280040, 0, 51);

        /// <summary>P1_11280040_0_52</summary>
        public static ParameterAddress P1_11280040_0_52 => new ParameterAddress("UINT16", 1, 11280040, 0, 52);

        /// <summary>P1_11280040_0_53</summary>
        public static ParameterAddress P1_11280040_0_53 => new ParameterAddress("UINT16", 1, 11280040, 0, 53);

        /// <summary>P1_11280040_0_54</summary>
        public static ParameterAddress P1_11280040_0_54 => new ParameterAddress("UINT16", 1, 11280040, 0, 54);

        /// <summary>P1_11280040_0_55</summary>
        public static ParameterAddress P1_11280040_0_55 => new ParameterAddress("UINT16", 1, 11280040, 0, 55);
    }
}
