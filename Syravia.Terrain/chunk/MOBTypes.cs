namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// Модели спавнятся из Mob бандлов, соответствующих этим типам
    /// </summary>
    //Name                SpawnLayer Attack With
    public enum MOBTypes : byte
    {
        /// <summary>
        /// Members before Rucal take implicit values from 0, so BabyHorse is 0 and Phoenix is 108.
        /// </summary>
        BabyHorse,          //8      Maw
        Horse,              //8      Maw
        SmallWorm,          //10     Maw
        MediumWorm,         //10     Maw
        BigWorm,            //10     Maw
        Striker,            //14     Sword/arrow
        SkeletonNormal,     //4      Sword/arrow
        SkeletonFresh,      //5      Sword/arrow
        SkeletonDark,       //6, 7   Sword/arrow
        SkeletonMage,       //9      Sword/arrow
        SmallHugo,          //  Claws - Werewolf
        BigHugo,            // 8, 9 Claws - Werewolf
        BabyGoblin,         // 2      Club
        MrGoblin,           // 7      Club
        DarkBoss,           // 7      Mace
        Spider,             // 1,6    web, bite
        GiantSpider,        // 6      web, bite
        SnowWorm,           // 0, 1   none
        SnowBigWorm,        //  0, None
        DarkWorm,           // 5, 6, 7    none
        DarkBigWorm,        // 5, 6, 7  none
        Lizard,             //7 Water - bite
        DuckF,              // 2        
        DuckM,              // 2        
        Shark,              //8 Water - bite
        Megalodon,          //9 Water - bite
        Bird,               //14 None
        Werewoolf,          //5 Claws
        WerewoolfBlack,     //7 None 
        Jackelope,          //13 None
        FeralPig,           //1 None
        TriggerFish,        //1 None
        GruntFish,          //6 None
        ClownFish,          //3 None
        Dolphin,            //7 None
        LionFish,           //5 Water - bite
        Otter,              //1 None
        Squid,              //7 None
        Starfish,           //1 Water - bite 
        Stingray,           //8 Water - bite
        Turtle,             //4 None
        Urchin,             //6 Water - bite
        Yeti,               //13, None
        Viking,             // 13 Sword
        Barlog,             // 25 Maw
        TRex,               //25 Maw
        Hydra,              //26 Maw
        Snake,              //27 Maw
        Dragon,             //Unique, None
        DragonBug,          //? None
        DragonBat,          //19 Maw
        Basilisk,           //25 Maw
        Squirrel,           //0 None
        Eagle,              //15 Claws
        Chupacabra,         //18 Claws
        BobCat,             //13 Claws
        Pig,                //1 None
        WhiteSheep,         //0 None
        BlackSheep,         //0 None
        ColoredSheep,       //0 None
        IceElemental,       //11 None (Falling from the sky)
        SourceOfLife,       //Unique None
        ShadowHunter,       //9
        Warrior,
        FemaleWarrior,
        IceDragon,          //25
        Cow,                //2 None
        Bull,               //7 None
        Tiger,              //9 Claws
        Panther,            //14 Claws
        Raven,              //0 None
        WhiteRaven,         //0 None
        BearGrizzly,        //5 Claws
        BearPolar,          //10 Claws
        Bear,               //4 Claws
        BabyBearGrizzly,    //0 None
        BabyBearPolar,      //0 None
        BabyBear,           //0 None
        Chicken,            //0 None
        Rooster,            //4 None
        Deer,               //8 None
        BabyDeer,           //8 None
        MissDeer,           //5 None
        JungleBat,          //6 None
        SwampSnake,         //17 Maw
        GoblinWarrior,      //13 Sword
        ForgottenGoblin,    //13 Sword
        Ashkore,            //13 Sword
        Visitors,           //23 Sword
        Tentaclon,          //24 None
        PoisonDartFrog,     //18 Maw
        Shiva,              //Unique None? 
        Wizard, //?
        DragonLord, //?
        Mati, //?
        VikingShip, //?
        AlchemistShip, //?
        Jellyfish, //?
        Manowar, //?
        DumboOctopus, //?
        Dunkleosteus, //?
        Fangtooth, //?
        Gulper, //?
        Purplefish, //?
        Tylosaurus, //?
        Liopleurodon, //?
        Dagi, //?
        SwampGolem, //?
        Phoenix, //?
        /// <summary>
        /// Pinned to 109, which matches the implicit count today. An entry inserted above it would
        /// give Phoenix 109 as well, and C# accepts the duplicate without complaint.
        /// </summary>
        Rucal = 109,
        Mech,
        Bulm,
        Umhi,
        Dreamcat,
        Screl,
        Fuza,
        Butterfly,
        Chick
    }
}
