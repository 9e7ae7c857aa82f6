namespace ValbeRel {
    internal partial class MultiLang {

        internal static string _254 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72576), resourceCulture);
            }
        }
        
        internal static string _255 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72585), resourceCulture);
            }
        }        

        internal static string _256 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72594), resourceCulture);
            }
        }        

        internal static string _257 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72603), resourceCulture);
            }
        }        

        internal static string _258 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72612), resourceCulture);
            }
        }        

        internal static string _259 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72621), resourceCulture);
            }
        }        

        internal static string _26 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72630), resourceCulture);
            }
        }        

        internal static string _260 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72637), resourceCulture);
            }
        }        

        internal static string _261 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72646), resourceCulture);
            }
        }        

        internal static string _262 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72655), resourceCulture);
            }
        }        

        internal static string _263 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72664), resourceCulture);
            }
        }        

        internal static string _264 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72673), resourceCulture);
            }
        }        

        internal static string _265 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72682), resourceCulture);
            }
        }        

        internal static string _266 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72691), resourceCulture);
            }
        }        

        internal static string _267 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72700), resourceCulture);
            }
        }        

        internal static string _268 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72709), resourceCulture);
            }
        }        

        internal static string _269 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72718), resourceCulture);
            }
        }        

        internal static string _27 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72727), resourceCulture);
            }
        }        

        internal static string _270 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72734), resourceCulture);
            }
        }        

        internal static string _271 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72743), resourceCulture);
            }
        }        

        internal static string _272 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72752), resourceCulture);
            }
        }        

        internal static string _273 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72761), resourceCulture);
            }
        }        

        internal static string _274 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72770), resourceCulture);
            }
        }        

        internal static string _275 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72779), resourceCulture);
            }
        }        

        internal static string _276 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72788), resourceCulture);
            }
        }        

        internal static string _277 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72797), resourceCulture);
            }
        }        

        internal static string _278 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72806), resourceCulture);
            }
        }        

        internal static string _279 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72815), resourceCulture);
            }
        }        

        internal static string _28 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72824), resourceCulture);
            }
        }        

        internal static string _280 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72831), resourceCulture);
            }
        }        

        internal static string _281 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72840), resourceCulture);
            }
        }        

        internal static string _282 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72849), resourceCulture);
            }
        }        

        internal static string _283 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72858), resourceCulture);
            }
        }        

        internal static string _284 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72867), resourceCulture);
            }
        }        

        internal static string _285 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72876), resourceCulture);
            }
        }        

        internal static string _286 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72885), resourceCulture);
            }
        }        

        internal static string _287 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72894), resourceCulture);
            }
        }        

        internal static string _288 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72903), resourceCulture);
            }
        }        

        internal static string _289 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72912), resourceCulture);
            }
        }        

        internal static string _29 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72921), resourceCulture);
            }
        }        

        internal static string _290 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72928), resourceCulture);
            }
        }        

        internal static string _291 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72937), resourceCulture);
            }
        }        

        internal static string _292 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72946), resourceCulture);
            }
        }        

        internal static string _293 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72955), resourceCulture);
            }
        }        

        internal static string _294 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72964), resourceCulture);
            }
        }        

        internal static string _295 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72973), resourceCulture);
            }
        }        

        internal static string _296 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72982), resourceCulture);
            }
        }        

        internal static string _297 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(72991), resourceCulture);
            }
        }        

        internal static string _298 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73000), resourceCulture);
            }
        }        

        internal static string _299 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73009), resourceCulture);
            }
        }        

        internal static string _3 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73018), resourceCulture);
            }
        }        

        internal static string _30 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73023), resourceCulture);
            }
        }        

        internal static string _300 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73030), resourceCulture);
            }
        }        

        internal static string _301 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73039), resourceCulture);
            }
        }        

        internal static string _302 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73048), resourceCulture);
            }
        }        

        internal static string _303 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73057), resourceCulture);
            }
        }        

        internal static string _304 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73066), resourceCulture);
            }
        }        

        internal static string _305 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73075), resourceCulture);
            }
        }        

        internal static string _306 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73084), resourceCulture);
            }
        }        

        internal static string _307 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73093), resourceCulture);
            }
        }        

        internal static string _308 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73102), resourceCulture);
            }
        }        

        internal static string _309 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73111), resourceCulture);
            }
        }        

        internal static string _31 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73120), resourceCulture);
            }
        }        

        internal static string _310 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73127), resourceCulture);
            }
        }        

        internal static string _311 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73136), resourceCulture);
            }
        }        

        internal static string _312 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73145), resourceCulture);
            }
        }        

        internal static string _313 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73154), resourceCulture);
            }
        }        

        internal static string _314 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73163), resourceCulture);
            }
        }        

        internal static string _315 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73172), resourceCulture);
            }
        }        

        internal static string _316 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73181), resourceCulture);
            }
        }        

        internal static string _317 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73190), resourceCulture);
            }
        }        

        internal static string _318 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73199), resourceCulture);
            }
        }        

        internal static string _319 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73208), resourceCulture);
            }
        }        

        internal static string _32 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73217), resourceCulture);
            }
        }        

        internal static string _320 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73224), resourceCulture);
            }
        }        

        internal static string _321 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73233), resourceCulture);
            }
        }        

        internal static string _322 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73242), resourceCulture);
            }
        }        

        internal static string _323 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73251), resourceCulture);
            }
        }        

        internal static string _324 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73260), resourceCulture);
            }
        }        

        internal static string _325 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73269), resourceCulture);
            }
        }        

        internal static string _326 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73278), resourceCulture);
            }
        }        

        internal static string _327 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73287), resourceCulture);
            }
        }        

        internal static string _328 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73296), resourceCulture);
            }
        }        

        internal static string _329 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73305), resourceCulture);
            }
        }        

        internal static string _33 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73314), resourceCulture);
            }
        }        

        internal static string _330 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73321), resourceCulture);
            }
        }        

        internal static string _331 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73330), resourceCulture);
            }
        }        

        internal static string _332 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73339), resourceCulture);
            }
        }        

        internal static string _333 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73348), resourceCulture);
            }
        }        

        internal static string _334 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73357), resourceCulture);
            }
        }        

        internal static string _335 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73366), resourceCulture);
            }
        }        

        internal static string _336 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73375), resourceCulture);
            }
        }        

        internal static string _337 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73384), resourceCulture);
            }
        }        

        internal static string _338 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73393), resourceCulture);
            }
        }        

        internal static string _339 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73402), resourceCulture);
            }
        }        

        internal static string _34 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73411), resourceCulture);
            }
        }        

        internal static string _340 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73418), resourceCulture);
            }
        }        

        internal static string _341 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73427), resourceCulture);
            }
        }        

        internal static string _342 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73436), resourceCulture);
            }
        }        

        internal static string _343 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73445), resourceCulture);
            }
        }        

        internal static string _344 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73454), resourceCulture);
            }
        }        

        internal static string _345 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73463), resourceCulture);
            }
        }        

        internal static string _346 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73472), resourceCulture);
            }
        }        

        internal static string _347 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73481), resourceCulture);
            }
        }        

        internal static string _348 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73490), resourceCulture);
            }
        }        

        internal static string _349 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73499), resourceCulture);
            }
        }        

        internal static string _35 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73508), resourceCulture);
            }
        }        

        internal static string _350 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73515), resourceCulture);
            }
        }        

        internal static string _351 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73524), resourceCulture);
            }
        }        

        internal static string _352 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73533), resourceCulture);
            }
        }        

        internal static string _353 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73542), resourceCulture);
            }
        }        

        internal static string _354 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73551), resourceCulture);
            }
        }        

        internal static string _355 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73560), resourceCulture);
            }
        }        

        internal static string _356 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73569), resourceCulture);
            }
        }        

        internal static string _357 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73578), resourceCulture);
            }
        }        

        internal static string _358 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73587), resourceCulture);
            }
        }        

        internal static string _359 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73596), resourceCulture);
            }
        }        

        internal static string _36 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73605), resourceCulture);
            }
        }        

        internal static string _360 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73612), resourceCulture);
            }
        }        

        internal static string _361 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73621), resourceCulture);
            }
        }        

        internal static string _362 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73630), resourceCulture);
            }
        }        

        internal static string _363 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73639), resourceCulture);
            }
        }        

        internal static string _364 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73648), resourceCulture);
            }
        }        

        internal static string _365 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73657), resourceCulture);
            }
        }        

        internal static string _366 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73666), resourceCulture);
            }
        }        

        internal static string _367 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73675), resourceCulture);
            }
        }        

        internal static string _368 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73684), resourceCulture);
            }
        }        

        internal static string _369 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73693), resourceCulture);
            }
        }        

        internal static string _37 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73702), resourceCulture);
            }
        }        

        internal static string _370 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73709), resourceCulture);
            }
        }        

        internal static string _371 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73718), resourceCulture);
            }
        }        

        internal static string _372 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73727), resourceCulture);
            }
        }        

        internal static string _373 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73736), resourceCulture);
            }
        }        

        internal static string _374 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73745), resourceCulture);
            }
        }        

        internal static string _375 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73754), resourceCulture);
            }
        }        

        internal static string _376 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73763), resourceCulture);
            }
        }        

        internal static string _377 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73772), resourceCulture);
            }
        }        

        internal static string _378 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73781), resourceCulture);
            }
        }        

        internal static string _379 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73790), resourceCulture);
            }
        }        

        internal static string _38 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73799), resourceCulture);
            }
        }        

        internal static string _380 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73806), resourceCulture);
            }
        }        

        internal static string _381 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73815), resourceCulture);
            }
        }        

        internal static string _382 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73824), resourceCulture);
            }
        }        

        internal static string _383 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73833), resourceCulture);
            }
        }        

        internal static string _384 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73842), resourceCulture);
            }
        }        

        internal static string _385 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73851), resourceCulture);
            }
        }        

        internal static string _386 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73860), resourceCulture);
            }
        }        

        internal static string _387 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73869), resourceCulture);
            }
        }        

        internal static string _388 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73878), resourceCulture);
            }
        }        

        internal static string _389 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73887), resourceCulture);
            }
        }        

        internal static string _39 {
            get {
                return ResourceManager.GetString(A.StringTable.Get(73896), resourceCulture);
            }
        }        
    }
}
