/*
 * Turns a platform ID byte into a readable device name, returning "Unknown Device" for any byte
 * that has no case.
 */
namespace IxreNo
{
    static class Platforms
    {
        /// <summary>
        /// Used to turn platform IDs into device descriptions.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string PlatformIDToDeviceDescription(byte ID)
        {
            // Default returned when no case matches, including gaps such as 0x88 and 0x48.
            string str = "Unknown Device";

            switch (ID)
            {
                // Applications
                case 0x80:
                    // Application IDs run from 0x80 to 0x8E. Each boot loader ID below is its
                    // application's ID minus 0x40; for example, 0x84 is the scoreboard application
                    // and 0x44 the scoreboard boot loader.
                    str = "Digit Application";
                    break;
                case 0x81:
                    str = "ETN Application";
                    break;
                case 0x82:
                    str = "Radio Application";
                    break;
                case 0x83:
                    str = "Hand Held Application";
                    break;
                case 0x84:
                    str = "Scoreboard Application";
                    break;
                case 0x85:
                    str = "Keyboard Application";
                    break;
                case 0x86:
                    str = "Mini-Handheld 2 Application";
                    break;
                case 0x87:
                    str = "Mini-Handheld 3 Application";
                    break;
                case 0x89:
                    str = "Semtech Radio Application";
                    break;
                case 0x8A:
                    str = "Semtech Scoreboard Application";
                    break;
                case 0x8B:
                    str = "Semtech Keyboard Application";
                    break;
                // 0x8E, 0x8D and 0x8C are listed out of numeric order, which does not matter in a
                // switch; each value appears only once.
                case 0x8e:
                    str = "Semtech DataOut Application";
                    break;
                case 0x8d:
                    str = "Semtech MHH Application";
                    break;
                case 0x8c:
                    str = "Semtech Keypad Application";
                    break;
                // Boot loaders
                case 0x40:
                    // Boot loader names pair with the application names above, though the spelling
                    // differs in places (Digits, Handheld).
                    str = "Digits Boot";
                    break;
                case 0x41:
                    str = "ETN Boot";
                    break;
                case 0x42:
                    str = "Radio Boot";
                    break;
                case 0x43:
                    str = "Handheld Boot";
                    break;
                case 0x44:
                    str = "Scoreboard Boot";
                    break;
                case 0x45:
                    str = "Keyboard Boot";
                    break;
                 case 0x46:
                    str = "Mini-Handheld 2 Boot";
                    break;
                case 0x47:
                    str = "Mini-Handheld 3 Boot";
                    break;
                case 0x49:
                    str = "Semtech Radio Boot";
                    break;
                case 0x4A:
                    str = "Semtech Scoreboard Boot";
                    break;
                case 0x4B:
                    str = "Semtech Keyboard Boot";
                    break;
                case 0x4e:
                    str = "Semtech DataOut Boot";
                    break;
                case 0x4d:
                    str = "Semtech MHH Boot";
                    break;
                case 0x4c:
                    str = "Semtech Keypad Boot";
                    break;
                   
                // The MC1 IDs follow the same 0x40 offset: 0x90 for the application and 0x50 for
                // boot.
                case 0x90:
                    str = "MC1 App";
                    break;
                case 0x50:
                    str = "MC1 Boot";
                    break;
            }
            return str;

        }
    }
}
