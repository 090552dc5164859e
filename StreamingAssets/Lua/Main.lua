-- The game's Lua entry, called by LuaManager once the start commands are done.
function Main()
    print("Main")
end
