// The standard checker: compares the contestant's output with the answer token by token.
// Run as: checker <input file> <output file> <answer file>; exit code 0 OK, 1 WA.
#include <fstream>
#include <string>

int main(int argc, char* argv[])
{
    if (argc < 4)
        return 1;
    std::ifstream output(argv[2]), answer(argv[3]);
    std::string a, b;
    while (true)
    {
        bool more_output = static_cast<bool>(output >> a);
        bool more_answer = static_cast<bool>(answer >> b);
        if (more_output != more_answer || (more_output && a != b))
            return 1;
        if (!more_output)
            return 0;
    }
}
