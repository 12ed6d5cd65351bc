/*
 * Subscribes two handlers to MoveEng.OnEvent, the first setting abort to 0 and the second to 1,
 * then calls OnMoveEvent directly, as the SDK's progress event would, and prints the abort value
 * it hands back.
 */
using System;
using Ixtevik.MoveSDK;

static class MoveSDKExample
{
    public static void Run()
    {
        Console.WriteLine("== MoveSDK: MoveEng relays an SDK progress event to its OnEvent subscribers");
        MoveEng engine = new MoveEng();
        engine.OnEvent += (PX_BURNING_EVENT_CODE id, int param1, double param2, out int abort) =>
        {
            Console.WriteLine($"first handler:  event {(int)id}, param1 {param1}, param2 {param2}; answers 0");
            abort = 0;
        };
        engine.OnEvent += (PX_BURNING_EVENT_CODE id, int param1, double param2, out int abort) =>
        {
            Console.WriteLine($"second handler: event {(int)id}, param1 {param1}, param2 {param2}; answers 1 (abort)");
            abort = 1;
        };
        int answer;
        // Event 2, with param1 42 and param2 1234567, which becomes a double.
        engine.OnMoveEvent((PX_BURNING_EVENT_CODE)2, 42, 1234567, out answer);
        Console.WriteLine($"abort answer back to the SDK: {answer}");
        engine.Dispose();
    }
}
