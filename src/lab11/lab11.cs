/*
 * Runs a console exercise that fills a stack, a queue and a deque from the same text file and then
 * from typed input. It removes a user-chosen count of elements and drops elements by an odd/even
 * rule, printing each structure after every step. Main sets up the runtime once, ResetState gives
 * the file variable and every structure an empty starting state, and RunLab does the work, using
 * the static fields as shared scratch state. The file is rewound before each structure is loaded,
 * so all three start from the same numbers. Only values from -50 to 50 are admitted, whether read
 * from the file or typed.
 */
namespace lab11
{
    //Программа ЛР11. Решает задачу с защитой от ошибок из условия

    [Lab11Attribute()]
    public class lab11
    {
        public const string INDEX_EXCEPTION = "Недостаточно параметров"; // Выход за границы массива
        public const string FILE_EXCEPTION = "Невозможно открыть файл";
        public const string FORMAT_EXCEPTION = "Входная строка имела неверный формат. Некорректные данные в файле. ";
        public const string ADD_NUM_PROMPT = "Для добавление вводите числа через Enter. Ввод заканчивается нецелым числом или буквой";
        /// <summary>
        /// Prepared by TextFileInit in ResetState and bound to a path in RunLab; it is closed at
        /// the end of the try block and in the FormatException handler.
        /// </summary>
        public static PABCSystem.Text fin;
        /// <summary>
        /// The three containers are structs held in static fields, so every helper receives them by
        /// ref and its changes land in these fields.
        /// </summary>
        public static myStack.TStack thisStack;
        public static myQueue.TQueue thisQueue;
        public static myDeque.TDeque thisDeque;
        /// <summary>
        /// Reused both as the int.TryParse target for typed lines and as the holder of each removed
        /// value, which RunLab does not read afterwards.
        /// </summary>
        public static int thisInfo;
        /// <summary>
        /// Removal count typed by the user; zero or a negative value makes the removal loops do
        /// nothing, because ElemIndex starts at 1 and is already greater.
        /// </summary>
        public static int numElems;
        /// <summary>
        /// Keeps each typed line as text, so int.TryParse can decide whether input continues
        /// instead of reading straight into an int.
        /// </summary>
        public static string inTmpStr;
        /// <summary>
        /// One-based counter for the removal loops, set back to 1 before each loop.
        /// </summary>
        public static int ElemIndex;
        /// <summary>
        /// Set by the first InitializeRuntime call so that any later call returns at once.
        /// </summary>
        public static bool RuntimeInitialized;

        public static void RunLab()
        {
            // All steps share one try block, so an exception of a caught type ends the whole run
            // at that point and the remaining structures are skipped.
            try {
                // The path is the first command-line parameter; an IndexOutOfRangeException thrown
                // anywhere in the try is reported with INDEX_EXCEPTION.
                PABCSystem.PABCSystem.AssignFile(fin, PABCSystem.PABCSystem.ParamStr(1));
                PABCSystem.PABCSystem.Reset(fin);
                // The stack starts empty; readStack then pushes the numbers in file order, so the
                // last in-range number ends up on top.
                myStack.myStack.init(ref thisStack);
                labUtils.labUtils.readStack(ref thisStack, fin);
                PABCSystem.PABCSystem.Writeln("Стек после ввода из файла: ");
                labUtils.labUtils.printStack(ref thisStack);
                PABCSystem.PABCSystem.Writeln(ADD_NUM_PROMPT);
                PABCSystem.PABCSystem.Read(ref inTmpStr); // Чтение строки для сохранения числа при конвертации
                PABCSystem.PABCSystem.Readln(); // Очистка буфера
                // Reads one line per pass and stops at the first line int.TryParse rejects; for
                // the inputs 5, 70, q the stack gains 5, 70 is reported as out of range, and q
                // ends the loop.
                while (true) {
                    if (!(int.TryParse(inTmpStr, out thisInfo))) break;
                    // The range check includes both ends, matching the filter in the labUtils file
                    // readers.
                    if (-50 <= thisInfo && thisInfo <= 50)
                        myStack.myStack.push(ref thisStack, thisInfo);
                    else PABCSystem.PABCSystem.Writeln("Элемент вне границ диапазона. Элемент не добавлен");
                    PABCSystem.PABCSystem.Read(ref inTmpStr);
                    PABCSystem.PABCSystem.Readln(); // Очистка буфера
                }
                PABCSystem.PABCSystem.Writeln("Стек после добавления элементов: ");
                labUtils.labUtils.printStack(ref thisStack);
                PABCSystem.PABCSystem.Write("Сколько элементов удалить из стека? : ");
                PABCSystem.PABCSystem.Read(ref numElems);
                PABCSystem.PABCSystem.Readln();
                ElemIndex = 1;
                // Stops after numElems removals or when the stack runs empty, whichever comes
                // first; numElems = 5 with 3 elements pops 3, and the message below still shows 5.
                while (!(myStack.myStack.isEmpty(thisStack) || ElemIndex > numElems)) {
                    thisInfo = myStack.myStack.pop(ref thisStack);
                    ElemIndex = ElemIndex + 1;
                }
                PABCSystem.PABCSystem.WritelnFormat("Стек после удаления {0} элементов:", numElems);
                labUtils.labUtils.printStack(ref thisStack);
                // Keeps only odd values, negative odd ones included, in their original order.
                labUtils.labUtils.deleteElemsByConditionFromStack(ref thisStack);
                PABCSystem.PABCSystem.Writeln("После удаления элементов из стека по заданному условию");
                labUtils.labUtils.printStack(ref thisStack);
                // Rewinds the same file so the queue reads the same numbers from the start.
                PABCSystem.PABCSystem.Reset(fin);
                myQueue.myQueue.init(ref thisQueue);
                // The queue keeps file order, so its front is the first in-range number in the
                // file.
                labUtils.labUtils.readQueue(ref thisQueue, fin);
                PABCSystem.PABCSystem.Writeln("Очередь после ввода из файла: ");
                labUtils.labUtils.printQueue(ref thisQueue);
                PABCSystem.PABCSystem.Writeln(ADD_NUM_PROMPT);
                PABCSystem.PABCSystem.Read(ref inTmpStr); // Чтение строки для сохранения числа при конвертации
                PABCSystem.PABCSystem.Readln(); // Очистка буфера
                // The same input loop as for the stack, except that each accepted value joins the
                // back of the queue.
                while (true) {
                    if (!(int.TryParse(inTmpStr, out thisInfo))) break;
                    if (-50 <= thisInfo && thisInfo <= 50)
                        myQueue.myQueue.add(ref thisQueue, thisInfo);
                    else PABCSystem.PABCSystem.Writeln("Элемент вне границ диапазона. Элемент не добавлен");
                    PABCSystem.PABCSystem.Read(ref inTmpStr);
                    PABCSystem.PABCSystem.Readln(); // Очистка буфера
                }
                PABCSystem.PABCSystem.Writeln("Очередь после добавления элементов: ");
                labUtils.labUtils.printQueue(ref thisQueue);
                PABCSystem.PABCSystem.Write("Сколько элементов удалить из очереди? : ");
                PABCSystem.PABCSystem.Read(ref numElems);
                PABCSystem.PABCSystem.Readln();
                ElemIndex = 1;
                // Removes from the front, so the values that entered earliest leave first.
                while (!(myQueue.myQueue.isEmpty(thisQueue) || ElemIndex > numElems)) {
                    thisInfo = myQueue.myQueue.get(ref thisQueue);
                    ElemIndex = ElemIndex + 1;
                }
                PABCSystem.PABCSystem.WritelnFormat("Очередь после удаления {0} элементов:", numElems);
                labUtils.labUtils.printQueue(ref thisQueue);
                labUtils.labUtils.deleteElemsByConditionFromQueue(ref thisQueue);
                PABCSystem.PABCSystem.Writeln("После удаления элементов из очереди по заданному условию");
                labUtils.labUtils.printQueue(ref thisQueue);
                PABCSystem.PABCSystem.Reset(fin);
                myDeque.myDeque.init(ref thisDeque);
                // readDeque places the numbers on alternating ends, so the deque order differs
                // from the file order.
                labUtils.labUtils.readDeque(ref thisDeque, fin);
                PABCSystem.PABCSystem.Writeln("Дек после ввода из файла: ");
                labUtils.labUtils.printDeque(ref thisDeque);
                PABCSystem.PABCSystem.Writeln("Добавление элементов в начало дека");
                PABCSystem.PABCSystem.Writeln(ADD_NUM_PROMPT);
                PABCSystem.PABCSystem.Read(ref inTmpStr); // Чтение строки для сохранения числа при конвертации
                PABCSystem.PABCSystem.Readln(); // Очистка буфера
                // Each accepted value goes to the front, so typed values show up reversed; typing
                // 1 then 2 puts 2 1 ahead of the file values.
                while (true) {
                    if (!(int.TryParse(inTmpStr, out thisInfo))) break;
                    if (-50 <= thisInfo && thisInfo <= 50)
                        myDeque.myDeque.addToBegin(ref thisDeque, thisInfo);
                    else PABCSystem.PABCSystem.Writeln("Элемент вне границ диапазона. Элемент не добавлен");
                    PABCSystem.PABCSystem.Read(ref inTmpStr);
                    PABCSystem.PABCSystem.Readln(); // Очистка буфера
                }
                PABCSystem.PABCSystem.Writeln("Дек после добавления в начало: ");
                labUtils.labUtils.printDeque(ref thisDeque);
                PABCSystem.PABCSystem.Writeln("Добавление элементов в конец дека");
                PABCSystem.PABCSystem.Writeln(ADD_NUM_PROMPT);
                PABCSystem.PABCSystem.Read(ref inTmpStr); // Чтение строки для сохранения числа при конвертации
                PABCSystem.PABCSystem.Readln(); // Очистка буфера
                // Values typed here are appended at the back in the order typed.
                while (true) {
                    if (!(int.TryParse(inTmpStr, out thisInfo))) break;
                    if (-50 <= thisInfo && thisInfo <= 50)
                        myDeque.myDeque.addToEnd(ref thisDeque, thisInfo);
                    else PABCSystem.PABCSystem.Writeln("Элемент вне границ диапазона. Элемент не добавлен");
                    PABCSystem.PABCSystem.Read(ref inTmpStr);
                    PABCSystem.PABCSystem.Readln(); // Очистка буфера
                }
                PABCSystem.PABCSystem.Writeln("Дек после добавления в конец: ");
                labUtils.labUtils.printDeque(ref thisDeque);
                PABCSystem.PABCSystem.Write("Сколько элементов удалить из начала дека? : ");
                PABCSystem.PABCSystem.Read(ref numElems);
                PABCSystem.PABCSystem.Readln();
                ElemIndex = 1;
                // Removes from the front, stopping early when the deque empties.
                while (!(myDeque.myDeque.isEmpty(thisDeque) || ElemIndex > numElems)) {
                    thisInfo = myDeque.myDeque.getFromBegin(ref thisDeque);
                    ElemIndex = ElemIndex + 1;
                }
                PABCSystem.PABCSystem.WritelnFormat("Дек после удаления из начала {0} элементов:", numElems);
                labUtils.labUtils.printDeque(ref thisDeque);
                PABCSystem.PABCSystem.Write("Сколько элементов удалить с конца дека? : ");
                // A fresh count is read for the back, independent of the one used for the front.
                PABCSystem.PABCSystem.Read(ref numElems);
                PABCSystem.PABCSystem.Readln();
                ElemIndex = 1;
                // Removes from the back; the count limit and the empty check work as in the loop
                // above.
                while (!(myDeque.myDeque.isEmpty(thisDeque) || ElemIndex > numElems)) {
                    thisInfo = myDeque.myDeque.getFromEnd(ref thisDeque);
                    ElemIndex = ElemIndex + 1;
                }
                PABCSystem.PABCSystem.WritelnFormat("Дек после удаления с конца {0} элементов:", numElems);
                labUtils.labUtils.printDeque(ref thisDeque);
                PABCSystem.PABCSystem.Writeln("После удаления элементов из дека по заданному условию");
                labUtils.labUtils.deleteElemsByConditionFromDeque(ref thisDeque);
                labUtils.labUtils.printDeque(ref thisDeque);
                // Closes the file on the normal path, after all three structures are done.
                PABCSystem.PABCSystem.CloseFile(fin);
            }
            catch (System.IndexOutOfRangeException) {
                // Any IndexOutOfRangeException from the try lands here and prints a single
                // message.
                PABCSystem.PABCSystem.Writeln(INDEX_EXCEPTION);
            }
            catch (System.IO.FileNotFoundException) {
                // A FileNotFoundException thrown in the try ends the run with FILE_EXCEPTION.
                PABCSystem.PABCSystem.Writeln(FILE_EXCEPTION);
            }
            catch (System.FormatException) {
                // A FormatException from any step in the try, whether it reads the file or the
                // console, ends the run here.
                PABCSystem.PABCSystem.Writeln(FORMAT_EXCEPTION);
                PABCSystem.PABCSystem.CloseFile(fin);
            }
        }

        public static void Main()
        {
            // Sets up the runtime modules before ResetState and RunLab make their first PABCSystem
            // calls.
            InitializeRuntime();
            ResetState();
            RunLab();
        }

        public static void InitializeRuntime()
        {
            // The guard makes the config entries and module initialisations run once per process.
            if (RuntimeInitialized) return;
            RuntimeInitialized = true;
            PABCSystem.PABCSystem.IsConsoleApplication = true;
            // Records a Russian locale, matching the Russian prompts and messages.
            PABCSystem.PABCSystem.__CONFIG__.Add("locale","ru");
            PABCSystem.PABCSystem.__CONFIG__.Add("full_locale","ru-RU");
            PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
            PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
        }

        public static void ResetState()
        {
            // Gives fin its initial text-file state before AssignFile binds it in RunLab.
            PABCSystem.PABCSystem.TextFileInit(ref fin);
            // Each struct gets zero counters and an empty array; the myStack, myQueue and myDeque
            // init calls in RunLab then set the working state.
            thisStack.init();
            thisQueue.init();
            thisDeque.init();
            // Clears the typed-line buffer so that no earlier text carries over.
            inTmpStr = "";
        }
    }

    public class Lab11Attribute : System.Attribute
    {
    }
}
