// Stand-in for the script runtime, which can't be had here.
